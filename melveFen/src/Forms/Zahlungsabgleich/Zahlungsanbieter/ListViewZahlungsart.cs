/*
 * Wraps an ixdaZa record for a list control: ToString returns its cName as the display text, and
 * Value keeps its kZahlungsart.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

internal sealed class ListViewZahlungsart
{
    public readonly string DisplayName;
    public readonly int Value;

    public ListViewZahlungsart(ixdaZa zahlungsart)
    {
        Zahlungsart = zahlungsart;
        DisplayName = zahlungsart.cName;
        Value = zahlungsart.kZahlungsart;
    }

    public ixdaZa Zahlungsart { get; }

    public override string ToString() => DisplayName;
}
