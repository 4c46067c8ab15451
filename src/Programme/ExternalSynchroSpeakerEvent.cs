/*
 * Message records for syncing speakers from an external source. They carry, per event, entries
 * that link a participant to a presentation by external references, with an invitation status and
 * form values, plus an Ack record built on CorrelatedByGuid.
 */
using OneOf;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.Programme.Core.Domain.Activities;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Programme;

public static class ExternalSynchroSpeakerEvent
{
    public record CreatedOrUpdated(Guid EventId, string FormKey, IEnumerable<Data> Data);
    public record AllExternalReferences(Guid EventId, IEnumerable<Data> ExternalReferences);
    public record Ack : CorrelatedByGuid;

    public record Data
    {
        public string ParticipantExternalReference { get; set; } = string.Empty;
        public string PresentationExternalReference { get; set; } = string.Empty;
        public ActivityInvitationStatus InvitationStatus { get; set; }
        /// <summary>
        /// Each form value is either a single string or a list of strings, so multi-valued fields
        /// keep all their entries.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; } = new Dictionary<string, OneOf<string, List<string>>>();
    }
}
