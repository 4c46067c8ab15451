/*
 * Two layout directions, horizontal and vertical, as a plain enum.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Enums;

public enum Orientation
{
    Horizontal,
    Vertical
}
