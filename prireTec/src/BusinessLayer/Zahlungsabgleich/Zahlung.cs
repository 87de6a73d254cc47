using System;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// A payment (tZahlung) as the payment matching window lists it: with its payment method, user, order, invoice and
    /// its invoice address (else the order's), and the bank transaction it was matched with.
    /// </summary>
    public class Zahlung
    {
        public int ZahlungsId { get; set; }
        public string ZahlungsartName { get; set; }
        public string Name { get; set; }
        public decimal Betrag { get; set; }
        public DateTime? Datum { get; set; }
        public string BenutzerName { get; set; }
        public string BestellNr { get; set; }
        public string RechnungsNr { get; set; }
        public string UmsatzVerwendungszweck { get; set; }
        public string Hinweis { get; set; }
        public string UmsatzTransaktionsid { get; set; }
        public string ExterneTransaktionsid { get; set; }
        public string KundenNr { get; set; }
        public string RechnungsName { get; set; }
        public string RechnungsVorname { get; set; }
        public string RechnungsFirma { get; set; }
        public string RechnungsStrasse { get; set; }
        public string RechnungsPLZ { get; set; }
        public string RechnungsOrt { get; set; }
        public string Zuweisungsinfo { get; set; }
        public int? Zuweisungswertung { get; set; }
        public int? BestellungId { get; set; }
        public int? RechnungId { get; set; }
    }
}
