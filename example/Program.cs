/*
 * Builds sample synchronisation messages the way a sending service would, then prints what they
 * carry. A form message holds one section with a multi-line text field and a select field with two
 * items. A session message names that form by its key and carries two sessions, one with a single
 * value and one with a list of values. An acknowledgement copies the session message's event id as
 * its correlation id.
 */
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.ApplicationEvent.ExternalSynchro.CustomFields;
using dalrimex.ApplicationEvent.ExternalSynchro.Programme;
using static dalrimex.ApplicationEvent.ExternalSynchro.CustomFields.ExternalSynchroFormEvent;

// What a sending service does: build the messages from the external system's data.
var section = new ExternalSection { Key = "profile", Label = "Profile" };
section.Fields.Add(new ExternalField { Key = "bio", Kind = FieldKind.TextArea, Label = "Biography", Rows = 5 });
var topic = new ExternalField { Key = "topic", Kind = FieldKind.Select, Label = "Topic", Order = 1 };
topic.Items.Add(new ExternalItem { Key = "ai", Label = "AI" });
topic.Items.Add(new ExternalItem { Key = "web", Label = "Web", Order = 1 });
section.Fields.Add(topic);
var form = new ExternalSynchroFormEvent.CreatedOrUpdated(
    Guid.NewGuid(), "session-form", "Session form", Scope.Session, 0, DisplayScope.Public, [section]);

var sessions = new ExternalSynchroSessionEvent.CreatedOrUpdated(Guid.NewGuid(), form.Key,
[
    new() { ExternalReference = "S-1", Title = "Opening", Values = { ["room"] = "Hall A" } },
    new() { ExternalReference = "S-2", Title = "Workshop", Values = { ["topic"] = new List<string> { "ai", "web" } } },
]);
var ack = new ExternalSynchroSessionEvent.Ack { CorrelationId = sessions.EventId };

Console.WriteLine($"Form {form.Key} ({form.Label}), scope {form.Scope}, {form.Sections.Count} section(s)");
foreach (var s in form.Sections)
    foreach (var f in s.Fields)
        Console.WriteLine($"  {s.Key}/{f.Key}: {f.Kind} \"{f.Label}\", items: [{string.Join(", ", f.Items.Select(i => i.Key))}]");
Console.WriteLine($"Sessions for event {sessions.EventId}, form {sessions.FormKey}");
foreach (var d in sessions.Data)
    Console.WriteLine($"  {d.ExternalReference} \"{d.Title}\" {d.Status}: " + string.Join("; ",
        d.Values.Select(v => $"{v.Key} = {v.Value.Match(one => one, many => "[" + string.Join(", ", many) + "]")}")));
Console.WriteLine($"Ack correlated with {ack.CorrelationId}");
