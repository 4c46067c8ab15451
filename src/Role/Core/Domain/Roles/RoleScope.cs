/*
 * Whether a role applies to contacts or to participants, with Contact first.
 */
namespace dalrimex.Role.Core.Domain.Roles;

public enum RoleScope
{
    Contact,
    Participant
}
