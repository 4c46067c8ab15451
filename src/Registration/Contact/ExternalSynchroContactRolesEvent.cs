/*
 * Event record replacing contacts' role assignments from an external source, tagged with an
 * operation id; each assignment pairs one contact external reference with a list of role external
 * references.
 */
namespace dalrimex.ApplicationEvent.ExternalSynchro.Registration.Contact;

using System;
using System.Collections.Generic;

public static class ExternalSynchroContactRolesEvent
{
    public record RoleAssignment
    {
        public string ContactExternalReference { get; set; } = string.Empty;
        public IEnumerable<string> RoleExternalReferences { get; set; } = new List<string>();
    }

    public record Replaced (Guid OperationId, IEnumerable<RoleAssignment> RoleAssignments);
}
