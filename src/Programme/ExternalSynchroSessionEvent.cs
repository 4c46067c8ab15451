/*
 * Defines the messages for synchronising sessions from an outside source: a batch of created or
 * updated session records under a form key, a full list of known external references, and an
 * acknowledgement.
 */
using System;
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.Programme.Core.Domain.Sessions;
using OneOf;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme
{
    public static class ExternalSynchroSessionEvent
    {
        public record CreatedOrUpdated(
            Guid EventId,
            string FormKey,
            IEnumerable<Data> Data);

        public record AllExternalReferences(
            Guid EventId,
            IEnumerable<string> ExternalReferences);

        public record Ack : CorrelatedByGuid;

        public record Data
        {
            public string ExternalReference { get; set; }
            public string? RoomExternalReference { get; set; }
            public string? Code { get; set; }
            public string Title { get; set; }
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }
            public SessionStatus Status { get; set; }
            public string? OrganizedBy { get; set; }
            public string? Description { get; set; }
            public DateTime? PublicationDate { get; set; }
            public int? ExpectedAudience { get; set; }
            public bool? IsPrivate { get; set; }
            /// <summary>
            /// Each entry holds either one string or a list of strings, so readers must handle both
            /// OneOf cases.
            /// </summary>
            public IDictionary<string, OneOf<string, List<string>>> Values { get; set; }

            public Data()
            {
                // Title is not set here, so it stays null until assigned, although it is declared
                // non-nullable.
                ExternalReference = string.Empty;
                Values = new Dictionary<string, OneOf<string, List<string>>>();
            }
        }
    }
}
