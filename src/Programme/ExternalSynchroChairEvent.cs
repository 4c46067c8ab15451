/*
 * Message records keyed by an event id: CreatedOrUpdated carries a form key and
 * participant-session entries, AllExternalReferences carries a set of such entries, and Ack is a
 * correlated acknowledgement.
 */
using dalrimex.Bus.Saga.Contracts;
using dalrimex.Programme.Core.Domain.Activities;
using OneOf;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme;

public static class ExternalSynchroChairEvent
{
    public record CreatedOrUpdated(
        Guid EventId,
        string FormKey,
        IEnumerable<Data> Data);
    
    public record AllExternalReferences
        (Guid EventId,
        IEnumerable<Data> ExternalReferences);

    public record Ack : CorrelatedByGuid;

    public record Data
    {
        public string ParticipantExternalReference { get; set; }
        public string SessionExternalReference { get; set; }
        public ActivityInvitationStatus InvitationStatus { get; set; }
        /// <summary>
        /// Each value is either one string or a list of strings.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; }

        /// <summary>
        /// New instances start with empty references and an empty map instead of null.
        /// </summary>
        public Data()
        {
            ParticipantExternalReference = string.Empty;
            SessionExternalReference = string.Empty;
            Values = new Dictionary<string, OneOf<string, List<string>>>();
        }
    }
}
