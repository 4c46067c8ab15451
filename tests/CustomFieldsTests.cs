/*
 * Checks that the form synchronisation message and its section, field and item types keep the
 * values they are built with. One test reads back a rating field with a range, plus a field given
 * only a key to show the defaults. The other shows how item and field collections treat equal
 * entries.
 */
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.ExternalSynchro.CustomFields;
using Xunit;
using static dalrimex.ApplicationEvent.ExternalSynchro.CustomFields.ExternalSynchroFormEvent;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Tests;

public class CustomFieldsTests
{
    [Fact]
    public void FormSynchroCarriesSectionsFieldsItemsAndRange()
    {
        var score = new ExternalField { Key = "score", Kind = FieldKind.Rating, Number = 5, Range = new() { LowerBound = 1, UpperBound = 5 } };
        score.Items.Add(new ExternalItem { Key = "low", Label = "Low" });
        var section = new ExternalSection { Key = "profile", Label = "Profile", Order = 2 };
        section.Fields.Add(score);
        section.Fields.Add(new ExternalField { Key = "bio" });
        var form = new ExternalSynchroFormEvent.CreatedOrUpdated(Guid.NewGuid(), "form", "Form", Scope.Speaker, 3, DisplayScope.Private, [section]);
        // Ack resolves through the static import of ExternalSynchroFormEvent; its correlation id
        // comes from the form's operation id and is checked at the end.
        var ack = new Ack { CorrelationId = form.OperationId };

        Assert.Equal((Scope.Speaker, (ushort)3, DisplayScope.Private), (form.Scope, form.Order, form.DisplayScope));
        var read = Assert.Single(form.Sections);
        Assert.Equal(("profile", "Profile", (ushort)2), (read.Key, read.Label, read.Order));
        var rating = read.Fields.Single(f => f.Key == "score");
        Assert.Equal((FieldKind.Rating, 5, 1, 5), (rating.Kind, rating.Number, rating.Range!.LowerBound, rating.Range.UpperBound));
        Assert.Equal("Low", Assert.Single(rating.Items).Label);
        var bio = read.Fields.Single(f => f.Key == "bio");
        // Unset string properties are expected to be empty rather than null, while IsReadOnly
        // stays null when not given.
        Assert.Equal((string.Empty, string.Empty, string.Empty), (bio.Label, bio.Regex, bio.Text));
        Assert.Null(bio.IsReadOnly);
        Assert.Empty(bio.Items);
        Assert.Equal(form.OperationId, ack.CorrelationId);
    }

    [Fact]
    public void FormSetsKeepOneOfEqualItemsButBothFieldsWithSeparateItemSets()
    {
        var field = new ExternalField();
        field.Items.Add(new ExternalItem { Key = "ai", Label = "AI", Order = 1 });
        field.Items.Add(new ExternalItem { Key = "ai", Label = "AI", Order = 1 });
        // Two items with the same key, label and order count as one, so Items must compare items
        // by value.
        Assert.Single(field.Items);

        var section = new ExternalSection();
        section.Fields.Add(new ExternalField { Key = "bio" });
        section.Fields.Add(new ExternalField { Key = "bio" });
        // Fields with equal keys both remain; per the test name, each field's own item set keeps
        // them distinct.
        Assert.Equal(2, section.Fields.Count);
    }
}
