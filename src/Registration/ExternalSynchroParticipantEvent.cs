/*
 * Message records for external-synchro participant registration: a created-or-updated event
 * carrying a form key and participant data, a list of all external references for an event, and an
 * acknowledgement built on CorrelatedByGuid.
 */
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.Participant.Core.Domain.Participants;
using OneOf;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Registration
{
    public static class ExternalSynchroParticipantEvent
    {
        /// <summary>
        ///     Creates or updates participants associated with programme external synchro
        /// </summary>
        public record CreatedOrUpdated(
            Guid EventId,
            string FormKey,
            IEnumerable<Data> Data);

        public record AllExternalReferences(
            Guid EventId,
            IEnumerable<string> ExternalReferences
        );

        public record Ack : CorrelatedByGuid;

        public record Data
        {
            public Data()
            {
                ExternalReference = string.Empty;
                ContactExternalReference = string.Empty;
                // Each value is either a single string or a list of strings; starting with an
                // empty map lets callers add entries without a null check.
                Values = new Dictionary<string, OneOf<string, List<string>>>();
            }

            public string ExternalReference { get; set; }
            public string ContactExternalReference { get; set; }
            /// <summary>
            /// The constructor leaves Email and both name fields unset, so they stay null until
            /// assigned.
            /// </summary>
            public string Email { get; set; }
            public string Firstname { get; set; }
            public string Lastname { get; set; }
            public ParticipantInvitationStatus InvitationStatus { get; set; }
            public IDictionary<string, OneOf<string, List<string>>> Values { get; set; }
        }
    }
}
