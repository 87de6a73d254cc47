using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>Die Werte, die der Auslieferungsprozess zu einer Lieferscheinposition zeigt, aus ihrer Auftragsposition.</summary>
    public partial class cylatroLieferscheinpos
    {
        /// <summary>Der Artikel der Auftragsposition.</summary>
        public jallaZa Artikel => new jallaZa(Auftragsposition.kArtikel ?? 0);

        public string Artikelnummer => Auftragsposition.cArtNr;

        public string Bezeichnung => Auftragsposition.Bezeichnung;

        /// <summary>Die bestellte Menge.</summary>
        public decimal Auftragsmenge => Auftragsposition.Menge;

        /// <summary>Die noch zu bearbeitende Menge der Auftragsposition.</summary>
        public decimal ZuBearbeiten => Auftragsposition.ZuBearbeiten;

        /// <summary>Die Menge auf Picklistenpositionen, die noch nicht ausgeliefert sind (Status unter 40).</summary>
        public decimal AufPicklisten => Menge("SELECT ISNULL(SUM(fAnzahl), 0) FROM tPicklistePos WHERE kBestellPos = @kBestellPos AND nStatus < 40");

        /// <summary>Der Bestand des Artikels in allen Wareneingängen (fAnzahlAktuell).</summary>
        public decimal Gesamtbestand => Menge("SELECT ISNULL(SUM(tWarenLagerEingang.fAnzahlAktuell), 0) FROM tWarenLagerEingang " +
            "JOIN tbestellpos ON tbestellpos.tArtikel_kArtikel = tWarenLagerEingang.kArtikel WHERE tbestellpos.kBestellPos = @kBestellPos");

        /// <summary>Der für Picklisten reservierte Bestand des Artikels (fAnzahlReserviertPickpos).</summary>
        public decimal Reserviert => Menge("SELECT ISNULL(SUM(tWarenLagerEingang.fAnzahlReserviertPickpos), 0) FROM tWarenLagerEingang " +
            "JOIN tbestellpos ON tbestellpos.tArtikel_kArtikel = tWarenLagerEingang.kArtikel WHERE tbestellpos.kBestellPos = @kBestellPos");

        /// <summary>Die Eigenschaften der Auftragsposition als "Name: Wert", durch Komma getrennt.</summary>
        public string Variation => string.Join(", ", DB.getDataRows(
                "SELECT cName, cWert FROM Verkauf.tAuftragPositionEigenschaft WHERE kAuftragPosition = @kBestellPos ORDER BY kAuftragPositionEigenschaft",
                new pelriTix("@kBestellPos", kBestellPos)).Rows.Cast<DataRow>()
            .Select(oZeile => oZeile["cName"] + ": " + oZeile["cWert"]));

        private decimal Menge(string cSQL) =>
            Convert.ToDecimal(DB.getScalar(cSQL, new pelriTix("@kBestellPos", kBestellPos)), CultureInfo.InvariantCulture);
    }
}
