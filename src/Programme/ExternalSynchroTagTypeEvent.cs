/*
 * Declares the same set of records for tag types, whose Data adds a programme entity and optional
 * lower and upper bounds.
 */
namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme;

using System;
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;

public static class ExternalSynchroTagTypeEvent
{
    public record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);
        
    public record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);
    public record Data
    {
        public string ExternalReference { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        /// <summary>
        /// This property has no initialiser, so it keeps its type's default value until it is set.
        /// </summary>
        public dalrimex.Programme.Core.Domain.TagTypes.ProgrammeEntity ProgrammeEntity { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// Min and Max are nullable, so an absent bound stays null and is not read as zero.
        /// </summary>
        public int? Min { get; set; }
        public int? Max { get; set; }
    }
    
    public record Ack : CorrelatedByGuid;
}
