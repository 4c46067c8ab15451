/*
 * Message records for syncing speaker tags. Each entry links a participant and a presentation, by
 * external references, to a set of tag external references, with a separate Ack record.
 */
using dalrimex.Bus.Saga.Contracts;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme;

public static class ExternalSynchroSpeakerTagsEvent
{
    public record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);
    public record Ack : CorrelatedByGuid;

    public record Data
    {
        public string ParticipantExternalReference { get; set; } = string.Empty;
        public string PresentationExternalReference { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list, so unset entries carry no tags.
        /// </summary>
        public IEnumerable<string> TagExternalReferences { get; set; } = new List<string>();
    }
}
