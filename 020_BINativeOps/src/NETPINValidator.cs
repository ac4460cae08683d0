using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace BINativeOps;

/// <summary>The rules a PIN is checked against, one result each in CheckRules.</summary>
public enum NETPINValidatorType
{
    minLength, maxLength,
    uppercaseDenied, lowercaseDenied, numericDenied, specialCharactersDenied,
    minUppercaseRequired, minLowercaseRequired, minNumericRequired, minSpecialCharactersRequired
}

/// <summary>
/// The PIN policy under HKLM\&lt;policy path&gt;, in Windows Hello's terms: MinimumPINLength and
/// MaximumPINLength (unset: 4 and 127, the bounds the service checks), and UppercaseLetters,
/// LowercaseLetters, Digits and SpecialCharacters (0 allowed, 1 at least one required, 2 not allowed).
/// Letters and digits are the ASCII ones; every other character is special.
/// </summary>
public sealed class NETPINValidator
{
    /// <summary>
    /// These defaults hold when the policy key, or a value in it, is missing, and everywhere off
    /// Windows.
    /// </summary>
    public int? MinLength { get; private set; } = 4;
    public int? MaxLength { get; private set; } = 127;
    public bool Uppercase { get; private set; } = true;
    public bool Lowercase { get; private set; } = true;
    public bool Numeric { get; private set; } = true;
    public bool SpecialCharacters { get; private set; } = true;
    public int? MinUppercase { get; private set; }
    public int? MinLowercase { get; private set; }
    public int? MinNumeric { get; private set; }
    public int? MinSpecialCharacters { get; private set; }

    public static NETPINValidator Create(string policyPath)
    {
        var validator = new NETPINValidator();
        using RegistryKey key = OperatingSystem.IsWindows() ? Registry.LocalMachine.OpenSubKey(policyPath) : null;
        if (key != null)
        {
            // A value that is not a DWORD keeps the default.
            validator.MinLength = key.GetValue("MinimumPINLength") as int? ?? validator.MinLength;
            validator.MaxLength = key.GetValue("MaximumPINLength") as int? ?? validator.MaxLength;
            (validator.Uppercase, validator.MinUppercase) = ReadClass(key, "UppercaseLetters");
            (validator.Lowercase, validator.MinLowercase) = ReadClass(key, "LowercaseLetters");
            (validator.Numeric, validator.MinNumeric) = ReadClass(key, "Digits");
            (validator.SpecialCharacters, validator.MinSpecialCharacters) = ReadClass(key, "SpecialCharacters");
        }
        return validator;
    }

    /// <summary>
    /// 1 requires at least one and 2 denies the class. 0, a missing value or any other number
    /// allows it with no minimum.
    /// </summary>
    private static (bool allowed, int? minimum) ReadClass(RegistryKey key, string name) => (key.GetValue(name) as int?) switch
    {
        1 => (true, 1),
        2 => (false, null),
        _ => (true, null)
    };

    public Dictionary<NETPINValidatorType, bool> CheckRules(string pin)
    {
        // A null PIN is checked as empty, so it fails the default minimum length of 4.
        pin ??= "";
        int upper = pin.Count(char.IsAsciiLetterUpper);
        int lower = pin.Count(char.IsAsciiLetterLower);
        int numeric = pin.Count(char.IsAsciiDigit);
        // Everything else counts as special, including spaces and non-ASCII letters: "Ab1!é" has 1
        // upper, 1 lower, 1 digit and 2 special.
        int special = pin.Length - upper - lower - numeric;
        // A denied rule passes when the class is allowed or absent from the PIN. A required rule
        // with no minimum compares against 0 and always passes. With Digits set to 2, "12ab" fails
        // numericDenied.
        return new Dictionary<NETPINValidatorType, bool>
        {
            [NETPINValidatorType.minLength] = MinLength == null || pin.Length >= MinLength,
            [NETPINValidatorType.maxLength] = MaxLength == null || pin.Length <= MaxLength,
            [NETPINValidatorType.uppercaseDenied] = Uppercase || upper == 0,
            [NETPINValidatorType.lowercaseDenied] = Lowercase || lower == 0,
            [NETPINValidatorType.numericDenied] = Numeric || numeric == 0,
            [NETPINValidatorType.specialCharactersDenied] = SpecialCharacters || special == 0,
            [NETPINValidatorType.minUppercaseRequired] = upper >= (MinUppercase ?? 0),
            [NETPINValidatorType.minLowercaseRequired] = lower >= (MinLowercase ?? 0),
            [NETPINValidatorType.minNumericRequired] = numeric >= (MinNumeric ?? 0),
            [NETPINValidatorType.minSpecialCharactersRequired] = special >= (MinSpecialCharacters ?? 0),
        };
    }

    /// <summary>
    /// The PIN is valid only when every rule passes.
    /// </summary>
    public bool Validate(string pin) => CheckRules(pin).Values.All(passed => passed);
}
