/*
 * Event records for syncing contacts from an external source: a batch created or updated under one
 * form key, a batch of deleted external references, and a batch of merges of one reference into
 * another, each tagged with an operation id.
 */
namespace dalrimex.ApplicationEvent.ExternalSynchro.Registration.Contact;

using System;
using System.Collections.Generic;
using OneOf;

public static class ExternalSynchroContactEvent
{
    public record ExternalSynchroContact
    {
        public string ExternalReference { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Firstname { get; set; }
        public string Lastname { get; set; }

        /// <summary>
        /// Each field holds either one string or a list of strings; starts as an empty dictionary.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; }
            = new Dictionary<string, OneOf<string, List<string>>>();
    }

    public record ExternalMerge
    {
        public string ExternalReference { get; set; } = string.Empty;
        public string MergedToExternalReference { get; set; } = string.Empty;
    }

    public record CreatedOrUpdated(Guid OperationId, string FormKey, IEnumerable<ExternalSynchroContact> ExternalSynchroContacts);

    public record Deleted(Guid OperationId, IEnumerable<string> ExternalReferences);

    public record Merged(Guid OperationId, IEnumerable<ExternalMerge> ExternalMerges);
}
