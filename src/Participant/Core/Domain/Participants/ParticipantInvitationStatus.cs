/*
 * Invitation answer states for a participant: pending, accepted or declined.
 */
namespace dalrimex.Participant.Core.Domain.Participants;

public enum ParticipantInvitationStatus
{
    Pending,
    Accepted,
    Declined
}
