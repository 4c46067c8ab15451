/*
 * Checks the programme synchronisation messages for sessions and their tags, chairs and their
 * tags, speakers and their tags, tags, and tag types. Every test sends a CreatedOrUpdated batch
 * with one filled entry and one built with new(), then reads them back as the first and last
 * entry. The unset entry's reference strings are expected to be empty. Each test also checks that
 * an Ack's correlation id equals the message's event id. Five of the tests also check that an
 * AllExternalReferences message carries its list.
 */
using dalrimex.ApplicationEvent.ExternalSynchro.Programme;
using dalrimex.Programme.Core.Domain.Activities;
using dalrimex.Programme.Core.Domain.Sessions;
using dalrimex.Programme.Core.Domain.TagTypes;
using Xunit;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Tests;

public class ProgrammeTests
{
    [Fact]
    public void SessionSynchroCarriesSessionsAndValues()
    {
        // The second entry is built with new() and nothing set, so the last-entry checks show what
        // a receiver gets for data the sender omitted.
        var message = new ExternalSynchroSessionEvent.CreatedOrUpdated(Guid.NewGuid(), "form",
            [new() { ExternalReference = "S-1", Title = "Opening", Status = SessionStatus.Published, Values = FieldValues.Sample() }, new()]);
        // AllExternalReferences takes the same event id and a plain list of session reference
        // strings.
        var all = new ExternalSynchroSessionEvent.AllExternalReferences(message.EventId, ["S-1"]);
        var ack = new ExternalSynchroSessionEvent.Ack { CorrelationId = message.EventId };

        // First and Last pick out the filled and the unset entry, which relies on Data keeping the
        // order the entries were given in.
        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal(("S-1", "Opening", SessionStatus.Published), (given.ExternalReference, given.Title, given.Status));
        // AssertSample expects room as the single string Hall A and topics as the two-item list,
        // exactly as Sample built them.
        FieldValues.AssertSample(given.Values);
        Assert.Equal(string.Empty, unset.ExternalReference);
        Assert.Empty(unset.Values);
        Assert.Equal(["S-1"], all.ExternalReferences);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void SessionTagsSynchroCarriesTags()
    {
        // Session tags travel by reference only: one session reference and the references of its
        // tags.
        var message = new ExternalSynchroSessionTagsEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { SessionExternalReference = "S-1", TagExternalReferences = ["T-1", "T-2"] }, new()]);
        var ack = new ExternalSynchroSessionTagsEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal("S-1", given.SessionExternalReference);
        Assert.Equal(["T-1", "T-2"], given.TagExternalReferences!);
        Assert.Equal(string.Empty, unset.SessionExternalReference);
        // TagExternalReferences is read with the null-forgiving operator, but the unset entry is
        // still expected to hold an empty collection rather than null.
        Assert.Empty(unset.TagExternalReferences!);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void ChairSynchroCarriesChairsAndValues()
    {
        var message = new ExternalSynchroChairEvent.CreatedOrUpdated(Guid.NewGuid(), "form",
            [new() { ParticipantExternalReference = "P-1", SessionExternalReference = "S-1", InvitationStatus = ActivityInvitationStatus.Accepted, Values = FieldValues.Sample() }, new()]);
        // The chair AllExternalReferences is built from the Data entries themselves rather than
        // from reference strings, and the assertions below read the entries back through it.
        var all = new ExternalSynchroChairEvent.AllExternalReferences(message.EventId, message.Data);
        var ack = new ExternalSynchroChairEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (all.ExternalReferences.First(), all.ExternalReferences.Last());
        Assert.Equal(("P-1", "S-1", ActivityInvitationStatus.Accepted), (given.ParticipantExternalReference, given.SessionExternalReference, given.InvitationStatus));
        FieldValues.AssertSample(given.Values);
        // The unset chair's participant and session references both start as empty strings, and
        // its Values map starts empty.
        Assert.Equal((string.Empty, string.Empty), (unset.ParticipantExternalReference, unset.SessionExternalReference));
        Assert.Empty(unset.Values);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void ChairTagsSynchroCarriesTags()
    {
        // A chair tag entry names the chair by a participant and a session reference, together
        // with the chair's tag references.
        var message = new ExternalSynchroChairTagsEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ParticipantExternalReference = "P-1", SessionExternalReference = "S-1", TagExternalReferences = ["T-1", "T-2"] }, new()]);
        var ack = new ExternalSynchroChairTagsEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal(("P-1", "S-1"), (given.ParticipantExternalReference, given.SessionExternalReference));
        Assert.Equal(["T-1", "T-2"], given.TagExternalReferences);
        Assert.Equal((string.Empty, string.Empty), (unset.ParticipantExternalReference, unset.SessionExternalReference));
        Assert.Empty(unset.TagExternalReferences);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void SpeakerSynchroCarriesSpeakersAndValues()
    {
        var message = new ExternalSynchroSpeakerEvent.CreatedOrUpdated(Guid.NewGuid(), "form",
            [new() { ParticipantExternalReference = "P-1", PresentationExternalReference = "PR-1", InvitationStatus = ActivityInvitationStatus.Declined, Values = FieldValues.Sample() }, new()]);
        // As with chairs, speaker references are full entries, here keyed by participant and
        // presentation instead of session.
        var all = new ExternalSynchroSpeakerEvent.AllExternalReferences(message.EventId, message.Data);
        var ack = new ExternalSynchroSpeakerEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (all.ExternalReferences.First(), all.ExternalReferences.Last());
        Assert.Equal(("P-1", "PR-1", ActivityInvitationStatus.Declined), (given.ParticipantExternalReference, given.PresentationExternalReference, given.InvitationStatus));
        FieldValues.AssertSample(given.Values);
        Assert.Equal((string.Empty, string.Empty), (unset.ParticipantExternalReference, unset.PresentationExternalReference));
        Assert.Empty(unset.Values);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void SpeakerTagsSynchroCarriesTags()
    {
        // Speaker tag entries pair the participant and presentation references with the tag
        // references, and the unset entry's three values start empty.
        var message = new ExternalSynchroSpeakerTagsEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ParticipantExternalReference = "P-1", PresentationExternalReference = "PR-1", TagExternalReferences = ["T-1", "T-2"] }, new()]);
        var ack = new ExternalSynchroSpeakerTagsEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal(("P-1", "PR-1"), (given.ParticipantExternalReference, given.PresentationExternalReference));
        Assert.Equal(["T-1", "T-2"], given.TagExternalReferences);
        Assert.Equal((string.Empty, string.Empty), (unset.ParticipantExternalReference, unset.PresentationExternalReference));
        Assert.Empty(unset.TagExternalReferences);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void TagSynchroCarriesTags()
    {
        // A tag refers to its tag type through TagTypeExternalReference, the value a tag type
        // message carries as ExternalReference; TT-1 plays both roles in these tests.
        var message = new ExternalSynchroTagEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ExternalReference = "T-1", TagTypeExternalReference = "TT-1", Label = "AI", Order = 2 }, new()]);
        var all = new ExternalSynchroTagEvent.AllExternalReferences(message.EventId, ["T-1"]);
        var ack = new ExternalSynchroTagEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal(("T-1", "TT-1", "AI", 2), (given.ExternalReference, given.TagTypeExternalReference, given.Label, given.Order));
        Assert.Equal((string.Empty, string.Empty, string.Empty), (unset.ExternalReference, unset.TagTypeExternalReference, unset.Label));
        Assert.Equal(["T-1"], all.ExternalReferences);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }

    [Fact]
    public void TagTypeSynchroCarriesTagTypes()
    {
        var message = new ExternalSynchroTagTypeEvent.CreatedOrUpdated(Guid.NewGuid(),
            [new() { ExternalReference = "TT-1", Label = "Track", ProgrammeEntity = ProgrammeEntity.Speaker, Order = 1, Min = 0, Max = 3 }, new()]);
        var all = new ExternalSynchroTagTypeEvent.AllExternalReferences(message.EventId, ["TT-1"]);
        var ack = new ExternalSynchroTagTypeEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal(("TT-1", "Track", ProgrammeEntity.Speaker, 1, 0, 3), (given.ExternalReference, given.Label, given.ProgrammeEntity, given.Order, given.Min, given.Max));
        // An unset ProgrammeEntity holds the enum default, which is Session because it is the
        // first member.
        Assert.Equal((string.Empty, string.Empty, default(ProgrammeEntity), null, null), (unset.ExternalReference, unset.Label, unset.ProgrammeEntity, unset.Min, unset.Max));
        Assert.Equal(["TT-1"], all.ExternalReferences);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }
}
