namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// A document number as the rules compare it: trimmed, and upper-cased without spaces like a transaction's normalised
/// purpose text.
/// </summary>
internal sealed class NormalizedString
{
    public static readonly NormalizedString Empty = new(string.Empty);

    public NormalizedString(string text)
    {
        Text = (text ?? string.Empty).Trim();
        TextUpper = Text.Replace(" ", string.Empty).ToUpper();
    }

    public string Text { get; }

    public string TextUpper { get; }

    public bool IsEmpty => TextUpper.Length == 0;

    public override string ToString() => Text;
}
