/*
 * Message records for syncing roles from an external source: one created-or-updated event groups
 * role entries under an operation id.
 */
using dalrimex.Role.Core.Domain.Roles;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Role
{
    public static class ExternalSynchroRoleEvent
    {
        /// <summary>
        ///Creates or updates roles associated with programme external synchro
        /// </summary>
        public record CreatedOrUpdated(
            Guid OperationId,
            IEnumerable<ExternalSynchroRole> ExternalSynchroRoles);

        public record ExternalSynchroRole
        {
            public ExternalSynchroRole() 
            {
                Name = String.Empty;
                ExternalReference = String.Empty;
            }
            
            public RoleScope Scope { get;  set; }
            public string Name { get;  set; }
            /// <summary>
            /// Declared nullable although the constructor sets it to empty, so readers should still
            /// expect null after deserialisation or assignment.
            /// </summary>
            public string? ExternalReference { get;  set; }
        }
    }
}
