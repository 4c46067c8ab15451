/*
 * Checks that a role synchronisation batch carries a filled role and a default one unchanged.
 */
using dalrimex.ApplicationEvent.ExternalSynchro.Role;
using dalrimex.Role.Core.Domain.Roles;
using Xunit;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Tests;

public class RoleTests
{
    [Fact]
    public void RoleSynchroCarriesRoles()
    {
        var message = new ExternalSynchroRoleEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { Scope = RoleScope.Participant, Name = "Speaker", ExternalReference = "R-1" }, new()]);

        var (given, unset) = (message.ExternalSynchroRoles.First(), message.ExternalSynchroRoles.Last());
        Assert.Equal((RoleScope.Participant, "Speaker", "R-1"), (given.Scope, given.Name, given.ExternalReference));
        // An unset role's name and reference start as empty strings; its Scope is left unchecked.
        Assert.Equal((string.Empty, string.Empty), (unset.Name, unset.ExternalReference));
    }
}
