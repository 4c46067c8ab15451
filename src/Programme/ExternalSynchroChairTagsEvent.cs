/*
 * Message records that pair participants with sessions and their tag external references for one
 * event id, with Ack as the correlated acknowledgement.
 */
using dalrimex.Bus.Saga.Contracts;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme;

public static class ExternalSynchroChairTagsEvent
{
    public record CreatedOrUpdated(
        Guid EventId,
        IEnumerable<Data> Data);
    
    public record Ack : CorrelatedByGuid;

    public record Data
    {
        public string ParticipantExternalReference { get; set; }
        public string SessionExternalReference { get; set; }
        public IEnumerable<string> TagExternalReferences { get; set; }

        /// <summary>
        /// New instances start with empty references and an empty tag list rather than null.
        /// </summary>
        public Data()
        {
            ParticipantExternalReference = string.Empty;
            SessionExternalReference = string.Empty;
            TagExternalReferences = new List<string>();
        }
    }
}
