/*
 * Two visibility levels, public and private, given to a synchronised form.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Enums;

public enum DisplayScope
{
    Public,
    Private
}
