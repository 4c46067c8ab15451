using OneOf;
using Xunit;

namespace dalrimex.ApplicationEvent.ExternalSynchro.Tests;

/// <summary>
/// A Values map with one single-valued and one multi-valued field, and its check.
/// </summary>
static class FieldValues
{
    public static Dictionary<string, OneOf<string, List<string>>> Sample() => new()
    {
        ["room"] = "Hall A",
        ["topics"] = new List<string> { "ai", "web" },
    };

    public static void AssertSample(IDictionary<string, OneOf<string, List<string>>> values)
    {
        Assert.Equal("Hall A", values["room"].AsT0);
        Assert.Equal(["ai", "web"], values["topics"].AsT1);
    }
}
