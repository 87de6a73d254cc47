/*
 * Read-only values a filter can test: Konto, Kontozusatz, Name, Verwendungszweck and the decimal
 * Betrag.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsabgleichFilterItem
    {
        string Konto { get; }

        string Kontozusatz { get; }

        string Name { get; }

        string Verwendungszweck { get; }

        decimal Betrag { get; }
    }
}
