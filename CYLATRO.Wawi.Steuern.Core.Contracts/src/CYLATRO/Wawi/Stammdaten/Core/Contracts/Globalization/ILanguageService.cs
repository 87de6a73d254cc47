namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

/// <summary>
/// The languages the Wawi uses (dbo.tSpracheUsed); in no file, written from the SCX order mapping that calls it.
/// </summary>
public interface ILanguageService
{
    /// <summary>The language with the two-letter ISO code (tSpracheUsed.cISO2) or its own ISO code (cISO); null for an unknown one.</summary>
    ILanguage GetLanguageFor(string iso);

    /// <summary>The Wawi's standard language (tSpracheUsed.nStandard).</summary>
    ILanguage GetDefaultLanguage();
}
