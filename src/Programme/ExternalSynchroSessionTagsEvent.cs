/*
 * Defines the messages that link sessions to tags by external reference, with a batch message and
 * an acknowledgement.
 */
using System;
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme
{
    public static class ExternalSynchroSessionTagsEvent
    {
        public record CreatedOrUpdated(
            Guid EventId,
            IEnumerable<Data> Data);

        public record Ack : CorrelatedByGuid;

        public record Data
        {
            public string? SessionExternalReference { get; set; }
            public IEnumerable<string>? TagExternalReferences { get; set; }

            public Data()
            {
                // Both properties start non-null, so they are null only if assigned null later.
                SessionExternalReference = string.Empty;
                TagExternalReferences = new List<string>();
            }
        }
    }
}
