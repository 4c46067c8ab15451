/*
 * Message contracts that describe a form definition sent for creation or update, plus an
 * acknowledgement record. A form carries sections, each section carries fields, and each field can
 * carry selectable items and an optional integer range. The nested records have settable
 * properties, while the top-level message and the acknowledgement are positional or inherited
 * records.
 */
#pragma warning disable IDE0290 // Use primary constructor
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Bus.Saga.Contracts;
using System;
using System.Collections.Generic;

namespace dalrimex.ApplicationEvent.ExternalSynchro.CustomFields;

public static class ExternalSynchroFormEvent
{
    /// <summary>
    /// As a positional record its properties are init-only and equality compares every member, but
    /// Sections is compared by reference, so two messages with equal content in distinct
    /// collections are not equal.
    /// </summary>
    public record CreatedOrUpdated(
        Guid OperationId,
        string Key,
        string Label,
        Scope Scope,
        ushort Order,
        DisplayScope DisplayScope,
        ICollection<ExternalSection> Sections
        );

    /// <summary>
    /// Declares no members of its own; everything it carries comes from the CorrelatedByGuid base
    /// record.
    /// </summary>
    public record Ack : CorrelatedByGuid;

    public record ExternalSection
    {
        public string Key { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public ushort Order { get; set; }
        public DisplayScope DisplayScope { get; set; }
        /// <summary>
        /// The default HashSet deduplicates fields by record value equality, and since the hash
        /// covers mutable properties, changing a field after adding it can leave it unfindable in
        /// the set.
        /// </summary>
        public virtual ICollection<ExternalField> Fields { get; set; } = new HashSet<ExternalField>();
    }

    public record ExternalField
    {
        public string Key { get; set; } = string.Empty;
        public FieldKind Kind { get; set; }
        public string Label { get; set; } = string.Empty;
        public string PlaceHolder { get; set; } = string.Empty;
        public string Tooltip { get; set; } = string.Empty;
        public string Legend { get; set; } = string.Empty;
        public ushort Order { get; set; }
        public bool Required { get; set; }
        public string Regex { get; set; } = string.Empty;
        public Guid? InheritsValueOfOperationId { get; set; }
        public string? InheritsValueOfFormKey { get; set; }
        public string? InheritsValueOfFieldKey { get; set; }
        public bool? IsReadOnly { get; set; }
        public DisplayScope DisplayScope { get; set; }
        public DateKind? DateKind { get; set; }
        public string? Icon { get; set; }
        public bool? Decimal { get; set; }
        public ExternalRange? Range { get; set; }
        public string? EmptyIcon { get; set; }
        public string? FilledIcon { get; set; }
        public int? Number { get; set; }
        public int? Rows { get; set; }
        public Orientation Orientation { get; set; }
        public bool IsMultiSelect { get; set; }
        public string Text { get; set; } = string.Empty;
        /// <summary>
        /// Items also default to an empty HashSet, so two items with the same key, label and order
        /// collapse into one entry.
        /// </summary>
        public virtual ICollection<ExternalItem> Items { get; set; } = new HashSet<ExternalItem>();
    }

    public record ExternalItem
    {
        public string Key { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public ushort Order { get; set; }
    }

    public record ExternalRange
    {
        public int LowerBound { get; set; }
        public int UpperBound { get; set; }
    }
}
