/*
 * Input kinds a custom field can take, from free text to ratings and labels.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Enums;

public enum FieldKind
{
    Text,
    TextArea,
    Number,
    Date,
    Select,
    Radio,
    Checkbox,
    Rating,
    Label
}
