using System.Text.RegularExpressions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// Looks for document numbers in texts.
/// </summary>
internal static class NormalizedStringExtensions
{
    /// <summary>
    /// True when the text holds the number as a word of its own (not inside a longer word or number), case ignored.
    /// </summary>
    public static bool ContainsWord(this string text, NormalizedString word)
    {
        return !word.IsEmpty && !string.IsNullOrEmpty(text)
               && Regex.IsMatch(text, @"(?<![\p{L}\p{N}])" + Regex.Escape(word.Text) + @"(?![\p{L}\p{N}])", RegexOptions.IgnoreCase);
    }
}
