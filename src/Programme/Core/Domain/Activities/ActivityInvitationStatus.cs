/*
 * Invitation answer states for chair and speaker activities: pending, accepted or declined.
 */
namespace dalrimex.Programme.Core.Domain.Activities;

public enum ActivityInvitationStatus
{
    Pending,
    Accepted,
    Declined
}
