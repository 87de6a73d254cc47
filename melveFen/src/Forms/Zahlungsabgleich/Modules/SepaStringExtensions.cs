/*
 * String helpers that reduce text to the German SEPA character set and turn it into IBAN, BIC,
 * name and remittance values. The Try methods report success by comparing the capture result with
 * the library's NullIBAN and NullBIC sentinels. The Parse methods build on them and throw
 * ArgumentException with a localized message that names the party when one is given.
 */
using CYLATRO.Framework.Core.Tools;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules;

public static class SepaStringExtensions
{
    public static string EnforceCharset(this string text, char replaceChar = '.')
    {
        return SepaUtil.EnforceGermanCharset(text, replaceChar);
    }

    public static bool TryParseIBAN(this string text, out SepaIBAN iban)
    {
        // Disallowed characters are replaced with spaces here instead of the default '.', and the
        // same is done for the BIC and the unvalidated captures below.
        iban = SepaIBAN.TryCapture(text.EnforceCharset(' '));
        return iban != SepaIBAN.NullIBAN;
    }

    public static bool TryParseBIC(this string text, out SepaBIC bic)
    {
        bic = SepaBIC.TryCapture(text.EnforceCharset(' '));
        return bic != SepaBIC.NullBIC;
    }

    public static SepaIBAN ParseIBAN(this string text, SepaParty sepaParty = SepaParty.Unknown)
    {
        if (TryParseIBAN(text, out var iban))
        {
            return iban;
        }

        // Only party values above zero add the party's display name and a space in front of the
        // message; otherwise the prefix is empty.
        throw new ArgumentException(string.Format(Resources.ZahlungResources.SepaStringExtensions_ParseIBAN__0_IBAN_ungültig____1__, (int)sepaParty > 0 ? EnumHelper.GetEnumDisplayname(sepaParty) + " " : string.Empty, text));
    }

    public static SepaBIC ParseBIC(this string text, SepaParty sepaParty = SepaParty.Unknown)
    {
        if (TryParseBIC(text, out var bic))
        {
            return bic;
        }

        throw new ArgumentException(string.Format(Resources.ZahlungResources.SepaStringExtensions_ParseBIC__0_BIC_ungültig____1__, (int)sepaParty > 0 ? EnumHelper.GetEnumDisplayname(sepaParty) + " " : string.Empty, text));
    }

    /// <summary>
    /// Unlike ParseBIC, blank or null input yields NullBIC instead of an exception, but non-blank
    /// text that fails capture still throws.
    /// </summary>
    public static SepaBIC ParseBICOrDefault(this string text, SepaParty sepaParty = SepaParty.Unknown)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return SepaBIC.NullBIC;
        }

        var result = SepaBIC.TryCapture(text.EnforceCharset(' '));
        if (result != SepaBIC.NullBIC)
        {
            return result;
        }

        throw new ArgumentException(string.Format(Resources.ZahlungResources.SepaStringExtensions_ParseBICOrDefault__0_BIC_ungültig____1__, (int)sepaParty > 0 ? EnumHelper.GetEnumDisplayname(sepaParty) + " " : string.Empty, text));
    }

    public static string ParseSepaRemittanceInformation(this string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        // Disallowed characters become '.', and the text is trimmed and then cut to 140
        // characters. For example, a 150-character text keeps its first 140.
        var s = text.EnforceCharset().Trim();
        if (s.Length <= 140)
        {
            return s;
        }

        return s.Substring(0, 140);
    }

    public static string ParseSepaName(this string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        // Same steps as for remittance text but with a 70-character limit. For example, an
        // 80-character name keeps its first 70.
        var s = text.EnforceCharset().Trim();
        if (s.Length <= 70)
        {
            return s;
        }

        return s.Substring(0, 70);
    }

    /// <summary>
    /// Blank input returns null and is never passed to the formatter.
    /// </summary>
    public static string DisplayFormatIBAN(this string text)
    {
        if (!string.IsNullOrWhiteSpace(text))
        {
            return SepaIBAN.Format(text);
        }

        return null;
    }

    public static string ParseIbanWithoutValidation(this string text)
    {
        // Returns Capture's text as it is, or null when it is blank, and skips the NullIBAN
        // comparison that TryParseIBAN makes.
        var format = SepaIBAN.Capture(text.EnforceCharset(' '));
        if (!string.IsNullOrWhiteSpace(format))
        {
            return format;
        }

        return null;
    }

    public static string ParseBicWithoutValidation(this string text)
    {
        var s = SepaBIC.Capture(text.EnforceCharset(' '));
        if (!string.IsNullOrWhiteSpace(s))
        {
            return s;
        }

        return null;
    }
}
