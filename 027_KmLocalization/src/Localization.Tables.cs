using System.Collections.Generic;
using System.Text.Json;

namespace KmLocalization;

public partial class Localization
{
    /// <summary>
    /// One language's texts, read from the embedded strings/&lt;lang&gt;.json: plain strings by key,
    /// and plural texts by key and CLDR category (zero, one, two, few, many, other).
    /// </summary>
    private sealed class Table
    {
        public Dictionary<string, string> strings { get; set; }
        public Dictionary<string, Dictionary<string, string>> plurals { get; set; }
    }

    private static Table Load(string lang)
    {
        using var stream = typeof(Localization).Assembly.GetManifestResourceStream($"KmLocalization.{lang}.json");
        return JsonSerializer.Deserialize<Table>(stream);
    }

    private static readonly Table En = Load("en");

    public static Dictionary<string, Dictionary<string, string>> Strings { get; } = new() { ["en"] = En.strings };

    public static Dictionary<string, Dictionary<string, Dictionary<string, string>>> Plurals { get; } = new() { ["en"] = En.plurals };
}
