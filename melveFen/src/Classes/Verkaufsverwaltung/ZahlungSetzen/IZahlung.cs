/*
 * Settable data of one payment: date, amount, transaction id, the int kBestellung, the ixdaZa
 * payment method and a note.
 */
using System;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    public interface IZahlung
    {
        DateTime Datum { get; set; }
        decimal Betrag { get; set; }
        string TransaktionsID { get; set; }
        int kBestellung { get; set; }
        ixdaZa Zahlungsart { get; set; }
        string Hinweis { get; set; }
    }
}
