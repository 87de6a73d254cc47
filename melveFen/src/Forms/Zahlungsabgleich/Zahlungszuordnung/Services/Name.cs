using System;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// A customer's or address's name, compared word by word with the name of a transaction's sender.
/// </summary>
internal sealed class Name
{
    private static readonly char[] Trenner = { ' ', ',', '.', '-', '/', '&', '\t' };

    private readonly ISchwellenwert _schwellenwert;

    private readonly string[] _teile;

    public Name(string text, ISchwellenwert schwellenwert)
    {
        Text = (text ?? string.Empty).Trim();
        _schwellenwert = schwellenwert;
        // Single letters (initials) say too little about a name to count.
        _teile = Text.ToUpper().Split(Trenner, StringSplitOptions.RemoveEmptyEntries).Where(teil => teil.Length > 1).Distinct().ToArray();
    }

    public string Text { get; }

    /// <summary>
    /// The share of this name's words that the other name holds; true when it reaches the threshold for names.
    /// </summary>
    public bool GetComparisonScore(string other, out double score)
    {
        score = 0.0;
        if (_teile.Length == 0 || string.IsNullOrWhiteSpace(other))
        {
            return false;
        }

        var andere = other.ToUpper().Split(Trenner, StringSplitOptions.RemoveEmptyEntries);
        score = (double)_teile.Count(teil => andere.Contains(teil)) / _teile.Length;

        return score > 0.0 && score >= _schwellenwert.Name;
    }

    public override string ToString() => Text;
}
