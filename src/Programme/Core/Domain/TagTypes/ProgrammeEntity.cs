/*
 * Programme records a tag type applies to; Session is the default.
 */
namespace dalrimex.Programme.Core.Domain.TagTypes;

public enum ProgrammeEntity
{
    Session,
    Chair,
    Speaker
}
