using System.Collections.Generic;
using System.Globalization;
using KmLocalization.Plurals;

namespace KmLocalization;

/// <summary>
/// Gets localized strings based on the current culture
/// </summary>
public class Language
{
	/// <summary>
	/// Gets the value from the specified key
	/// </summary>
	/// <param name="id"></param>
	/// <returns>Result, or null if the key wasn't found</returns>
	public static string? GetLocalizedString(string id)
	{
		var language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

		var success = TryGetCultureDictionaryValue(Localization.Strings, language, id, out string? localizedString);

		if (!success)
		{
			// Null means the key exists in neither the current language nor English.
			return null;
		}

		return localizedString;
	}

	/// <summary>
	/// Gets the value for the plural based on the culture and the plural rules from CLDR
	/// </summary>
	/// <param name="id">Key to plural dictionary</param>
	/// <param name="count">Count number</param>
	/// <returns>Plural result or null if key wasn't found</returns>
	public static string? GetLocalizedPlural(string id, decimal count)
	{
		var language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

		var success = TryGetCultureDictionaryValue(Localization.Plurals, language, id, out Dictionary<string, string>? plurals);

		// A key found in either language but holding a null dictionary still yields null.
		if (success && plurals != null)
		{
			var pluralChooser = PluralHelper.GetPluralChooser(CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
			var pluralType = pluralChooser.ComputePlural(count);

			var pluralName = pluralType switch
			{
				PluralTypeEnum.ZERO => "zero",
				PluralTypeEnum.ONE => "one",
				PluralTypeEnum.TWO => "two",
				PluralTypeEnum.FEW => "few",
				PluralTypeEnum.MANY => "many",
				_ => "other",
			};

			// A missing category, such as "few" in a language file, falls back to "other"; if
			// neither exists the result is null.
			if (plurals.TryGetValue(pluralName, out string? resolved) || plurals.TryGetValue("other", out resolved))
			{
				return resolved;
			}
		}

		return null;
	}

	private static bool TryGetCultureDictionaryValue<T>(
		Dictionary<string, Dictionary<string, T>> source,
		string culture,
		string key,
		out T? result)
	{
		// Keeps only the part before the first hyphen, so "pt-BR" becomes "pt"; a plain two-letter
		// name passes through lowercased.
		var cultureKey = culture.ToLowerInvariant().Split('-')[0];

		result = default;

		// Tries the current language first, then English; the English lookup runs even when the
		// language dictionary exists but lacks the key, so a partial translation falls back entry
		// by entry.
		return
			(source.TryGetValue(cultureKey, out Dictionary<string, T>? dictionary) &&
			 dictionary.TryGetValue(key, out result)) ||
			(source.TryGetValue("en", out dictionary) &&
			 dictionary.TryGetValue(key, out result));
	}
}
