/*
 * Checks the registration synchronisation messages for contacts, contact role assignments and
 * participants. The contact test builds three messages under one operation id: a CreatedOrUpdated
 * batch, a Deleted list of references and a Merged list of pairs. The other tests cover a role
 * replacement and a participant batch with its reference list and acknowledgement. Each batch has
 * a filled entry and an unset one to show the defaults.
 */
using dalrimex.ApplicationEvent.ExternalSynchro.Registration;
using dalrimex.ApplicationEvent.ExternalSynchro.Registration.Contact;
using dalrimex.Participant.Core.Domain.Participants;
using Xunit;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Tests;

public class RegistrationTests
{
    [Fact]
    public void ContactSynchroCarriesContactsDeletionsAndMerges()
    {
        // The same operation id is passed to all three contact messages.
        var operationId = Guid.NewGuid();
        var updated = new ExternalSynchroContactEvent.CreatedOrUpdated(operationId, "form",
            [new() { ExternalReference = "C-1", Email = "ada@example.org", Firstname = "Ada", Lastname = "Byron", Values = FieldValues.Sample() }, new()]);
        var deleted = new ExternalSynchroContactEvent.Deleted(operationId, ["C-2"]);
        // A merge pairs a contact reference, C-3, with the reference it is merged into, C-1; the
        // unset pair keeps both strings empty.
        var merged = new ExternalSynchroContactEvent.Merged(operationId, [new() { ExternalReference = "C-3", MergedToExternalReference = "C-1" }, new()]);

        var (given, unset) = (updated.ExternalSynchroContacts.First(), updated.ExternalSynchroContacts.Last());
        Assert.Equal(("C-1", "ada@example.org", "Ada", "Byron"), (given.ExternalReference, given.Email, given.Firstname, given.Lastname));
        FieldValues.AssertSample(given.Values);
        // Firstname and Lastname stay null when unset, while ExternalReference and Email start as
        // empty strings.
        Assert.Equal((string.Empty, string.Empty, null, null), (unset.ExternalReference, unset.Email, unset.Firstname, unset.Lastname));
        Assert.Empty(unset.Values);
        Assert.Equal(["C-2"], deleted.ExternalReferences);
        Assert.Equal(("C-3", "C-1"), (merged.ExternalMerges.First().ExternalReference, merged.ExternalMerges.First().MergedToExternalReference));
        Assert.Equal((string.Empty, string.Empty), (merged.ExternalMerges.Last().ExternalReference, merged.ExternalMerges.Last().MergedToExternalReference));
    }

    [Fact]
    public void ContactRolesReplacedCarriesRoleAssignments()
    {
        // Each role assignment pairs one contact reference with a list of role references, and the
        // unset one holds an empty list.
        var replaced = new ExternalSynchroContactRolesEvent.Replaced(Guid.NewGuid(),
            [new() { ContactExternalReference = "C-1", RoleExternalReferences = ["R-1", "R-2"] }, new()]);

        var (given, unset) = (replaced.RoleAssignments.First(), replaced.RoleAssignments.Last());
        Assert.Equal("C-1", given.ContactExternalReference);
        Assert.Equal(["R-1", "R-2"], given.RoleExternalReferences);
        Assert.Equal(string.Empty, unset.ContactExternalReference);
        Assert.Empty(unset.RoleExternalReferences);
    }

    [Fact]
    public void ParticipantSynchroCarriesParticipantsAndValues()
    {
        var message = new ExternalSynchroParticipantEvent.CreatedOrUpdated(Guid.NewGuid(), "form",
            [new() { ExternalReference = "P-1", ContactExternalReference = "C-1", Email = "ada@example.org", InvitationStatus = ParticipantInvitationStatus.Accepted, Values = FieldValues.Sample() }, new()]);
        // Like the programme messages, the participant message exposes its entries as Data and its
        // event id as EventId, while the contact message uses ExternalSynchroContacts.
        var all = new ExternalSynchroParticipantEvent.AllExternalReferences(message.EventId, ["P-1"]);
        var ack = new ExternalSynchroParticipantEvent.Ack { CorrelationId = message.EventId };

        var (given, unset) = (message.Data.First(), message.Data.Last());
        Assert.Equal(("P-1", "C-1", "ada@example.org", ParticipantInvitationStatus.Accepted), (given.ExternalReference, given.ContactExternalReference, given.Email, given.InvitationStatus));
        FieldValues.AssertSample(given.Values);
        // Participant Email stays null when unset, unlike contact Email, which starts as an empty
        // string.
        Assert.Equal((string.Empty, string.Empty, null), (unset.ExternalReference, unset.ContactExternalReference, unset.Email));
        Assert.Empty(unset.Values);
        Assert.Equal(["P-1"], all.ExternalReferences);
        Assert.Equal(message.EventId, ack.CorrelationId);
    }
}
