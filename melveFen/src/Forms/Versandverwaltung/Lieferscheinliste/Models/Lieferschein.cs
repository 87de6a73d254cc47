using System;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using melveFen.Forms.Versandverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    /// <summary>
    /// Row of the delivery note list; every value reads through to the wrapped note (dbo.tLieferschein).
    /// </summary>
    public class Lieferschein
    {
        private readonly LieferscheinBase _lieferschein;

        public Lieferschein(LieferscheinBase lieferschein)
        {
            _lieferschein = lieferschein;
        }

        public int Id => _lieferschein.kLieferschein;

        [ListViewColumn("Lieferscheinnummer", DisplayIndex = 0, Width = -1)]
        public string LieferscheinNr => _lieferschein.cLieferscheinNr;

        [ListViewColumn("Erstellt", DisplayIndex = 1, Width = -1)]
        public DateTime? Erstellt => _lieferschein.dErstellt;

        [ListViewColumn("Auftragsnummer", DisplayIndex = 2, Width = -1)]
        public string Auftragsnummer => _lieferschein.cAuftragsNr;

        [ListViewColumn("Kundennummer", DisplayIndex = 3, Width = -1)]
        public string Kundennummer => _lieferschein.cKundenNr;

        [ListViewColumn("Firma", DisplayIndex = 4, Width = -1)]
        public string LieferadresseFirma => _lieferschein.LieferadresseFirma;

        [ListViewColumn("Vorname", DisplayIndex = 5, Width = -1)]
        public string LieferadresseVorname => _lieferschein.LieferadresseVorname;

        [ListViewColumn("Nachname", DisplayIndex = 6, Width = -1)]
        public string LieferadresseNachname => _lieferschein.LieferadresseNachname;

        [ListViewColumn("Ort", DisplayIndex = 7, Width = -1)]
        public string LieferadresseOrt => _lieferschein.LieferadresseOrt;

        [ListViewColumn("Land", DisplayIndex = 8, Width = -1)]
        public string LieferadresseLand => _lieferschein.LieferadresseLand;

        /// <summary>How far the note's order is invoiced; a note of an invoiced order offers no invoice creation.</summary>
        public RechnungStatus RechnungStatusLieferschein => (RechnungStatus)_lieferschein.nRechnungStatus;

        public int KundeId => _lieferschein.kKunde;

        [ListViewColumn("Versendete Pakete", DisplayIndex = 9, Width = -1)]
        public int nAnzahlVersendetePakete => _lieferschein.nAnzahlVersendetePakete;

        public bool IstDropshipping => _lieferschein.IstDropshipping;

        public bool IstFulfillment => _lieferschein.IstFulfillment;

        public bool IstCylatroFulfillment => _lieferschein.IstCylatroFulfillment;

        /// <summary>
        /// Whether the note may be deleted: not a dropshipping or fulfilment note with a shipped package, not returned, and
        /// without a CYLATRO fulfilment order. Otherwise <paramref name="meldung"/> gives the reason with the note's number,
        /// ending in a line break, so that the reasons of several notes can be shown together.
        /// </summary>
        public bool IstLöschbar(out string meldung)
        {
            string vorlage = IstDropshipping && nAnzahlVersendetePakete > 0
                ? VersandverwaltungResources.Lieferschein_IstLöschbar_Der_Lieferschein__0__ist_ein_Dropshipping_Lieferschein__der_bereits_versendet_ist_und_deshalb_nicht_gelöscht_werden_kann__1_
                : IstFulfillment && nAnzahlVersendetePakete > 0
                    ? VersandverwaltungResources.Lieferschein_IstLöschbar_Der_Lieferschein__0__ist_ein_Fulfillment_Lieferschein__der_bereits_versendet_ist_und_deshalb_nicht_gelöscht_werden_kann__1_
                    : _lieferschein.IstRetourniert
                        ? VersandverwaltungResources.Lieferschein_IstLöschbar_Der_Lieferschein__0__ist_retourniert_und_kann_deshalb_nicht_gelöscht_werden__1_
                        : IstCylatroFulfillment
                            ? VersandverwaltungResources.Lieferschein_IstLöschbar_Zu_dem_Lieferschein__0__existiert_ein_CYLATRO_Fulfillment_Auftrag_und_kann_deshalb_nicht_gelöscht_werden__1_
                            : null;
            meldung = vorlage == null ? string.Empty : string.Format(vorlage, LieferscheinNr, Environment.NewLine);
            return vorlage == null;
        }
    }
}
