/*
 * Kinds of record a custom form applies to, such as sessions or speakers.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Enums;

public enum Scope
{
    Contact,
    Participant,
    Session,
    Chair,
    Speaker
}
