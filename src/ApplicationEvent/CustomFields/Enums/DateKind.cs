/*
 * Lists whether a date value holds a date, a time or both.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Enums;

public enum DateKind
{
    Date,
    Time,
    DateTime
}
