namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// The eBay user id of the buyer of an order, looked for in a transaction's purpose text.
/// </summary>
internal sealed class EbayUserId
{
    public EbayUserId(string text)
    {
        Text = (text ?? string.Empty).Trim();
    }

    public string Text { get; }

    /// <summary>
    /// 1 when the normalised purpose text holds the user id (upper-cased, without spaces), else 0.
    /// </summary>
    public bool GetComparisonScore(NormalizedString normalisierterVerwendungszweck, out double score)
    {
        var userId = Text.Replace(" ", string.Empty).ToUpper();
        score = userId.Length > 0 && normalisierterVerwendungszweck.TextUpper.Contains(userId) ? 1.0 : 0.0;

        return score > 0.0;
    }

    public override string ToString() => Text;
}
