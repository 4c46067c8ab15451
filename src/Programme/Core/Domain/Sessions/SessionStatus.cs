/*
 * Session lifecycle states; Draft, the first member, is the enum's default value.
 */
namespace dalrimex.Programme.Core.Domain.Sessions;

public enum SessionStatus
{
    Draft,
    Published,
    Cancelled
}
