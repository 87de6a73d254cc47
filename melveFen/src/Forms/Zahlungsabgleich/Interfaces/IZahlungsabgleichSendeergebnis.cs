/*
 * Settable TransaktionsId and Meldung strings that describe one send result.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsabgleichSendeergebnis
    {
        string TransaktionsId { get; set; }

        string Meldung { get; set; }
    }
}
