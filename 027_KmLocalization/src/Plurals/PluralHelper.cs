using KmLocalization.Plurals.Providers;

namespace KmLocalization.Plurals;

/// <summary>
/// Chooses the plural rules of a language (its two- or three-letter ISO name) by CLDR; a language
/// without plural forms, or one not listed, gets OtherProvider.
/// </summary>
public static class PluralHelper
{
    public static IPluralProvider GetPluralChooser(string lang)
    {
        // The match is exact and case-sensitive: "EN", "en-US" or null fall to the default
        // OtherProvider.
        switch (lang)
        {
            // These languages have one form for exactly 1 and "other" for the rest.
            case "af": case "bg": case "ca": case "de": case "el": case "en": case "eo": case "es": case "et": case "eu":
            case "fi": case "fo": case "fy": case "gl": case "ha": case "hu": case "it": case "ka": case "kk": case "ky":
            case "lb": case "ml": case "mn": case "nb": case "ne": case "nl": case "nn": case "no": case "om": case "or":
            case "ps": case "rm": case "sq": case "sv": case "sw": case "ta": case "te": case "tk": case "tr": case "ug":
            case "ur": case "uz": case "xh":
                return new OnlyOneProvider();
            // Both the two-letter and any older codes share a provider, as with iw and he, mo and
            // ro, and tl and fil.
            case "am": case "as": case "bn": case "fa": case "gu": case "hi": case "kn": case "mr": case "zu":
                return new IntOneOrZeroProvider();
            case "fr": case "ff": case "hy": case "kab": case "pt":
                return new ZeroToTwoExcludedProvider();
            case "ak": case "ln": case "mg": case "pa": case "ti": case "wa":
                return new ZeroToOneProvider();
            case "ar": return new ArabicProvider();
            case "br": return new BreizhProvider();
            case "bs": case "hr": case "sr": return new CroatProvider();
            case "cs": case "sk": return new CzechProvider();
            case "da": return new DanishProvider();
            case "fil": case "tl": return new FilipinoProvider();
            case "ga": return new IrishProvider();
            case "gd": return new ScottishGaelicProvider();
            case "gv": return new ManxProvider();
            // iw is listed with he so both codes give the same rules.
            case "he": case "iw": return new HebrewProvider();
            case "is": return new IcelandicProvider();
            case "iu": case "kw": case "se": return new OneOrTwoProvider();
            case "ksh": return new OneOrZeroProvider();
            case "lag": return new OneOrZeroToOneExcludedProvider();
            case "lt": return new LithuanianProvider();
            case "lv": return new LatvianProvider();
            case "mk": return new MacedonianProvider();
            case "mt": return new MalteseProvider();
            case "pl": return new PolishProvider();
            // mo is listed with ro so both codes give the same rules.
            case "ro": case "mo": return new RomanianProvider();
            case "ru": case "uk": case "be": return new SlavicProvider();
            case "shi": return new TachelhitProvider();
            case "si": return new SinhalaProvider();
            case "tzm": return new CentralAtlasTamazightProvider();
            default: return new OtherProvider();
        }
    }
}
