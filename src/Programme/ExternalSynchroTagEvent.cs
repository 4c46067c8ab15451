/*
 * Declares the message records for tags: a batch of created or updated tag data under one event
 * id, a list of external references under an event id, and an acknowledgement record derived from
 * CorrelatedByGuid.
 */
namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme;

using System;
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;

public static class ExternalSynchroTagEvent
{
    public record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);
        
    public record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);
    
    public record Data
    {
        /// <summary>
        /// The string properties start as empty rather than null, so a Data created without
        /// initialisers still has non-null text.
        /// </summary>
        public string ExternalReference { get; set; } = string.Empty;
        public string TagTypeExternalReference { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public int Order { get; set; }
    }
    
    public record Ack : CorrelatedByGuid;
}
