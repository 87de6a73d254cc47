/*
 * Base for the list rows of sales documents. It wraps one VerkaufsvorgangBase, hands it to
 * ViewModelBase and keeps it typed for derived rows. Nearly every member forwards to the document
 * when read; only the two country names are computed once, in the constructor. The ListViewColumn
 * attributes give each list column's header, position and width and mark the columns that start
 * hidden. Derived rows add their own columns and state through kAuftrag which order they belong
 * to.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung;

namespace melveFen.Forms.Verkaufsverwaltung.Models
{
    /// <summary>
    /// The columns that the order, invoice and invoice correction rows share: customer, company, currency, notes and
    /// both addresses, whose countries are shown by the name the country service gives their ISO codes, else by the
    /// name the document keeps; both addresses copy to the clipboard as the window's "copy address" actions ask.
    /// </summary>
    public abstract class VerkaufsvorgangViewModel<TVorgang> : ViewModelBase<TVorgang>, ILieferadresse, IRechnungsadresse, IVerkaufsvorgang,
        ICopyClipboardAdressen
        where TVorgang : VerkaufsvorgangBase
    {
        /// <summary>
        /// countryService is used right away and must not be null. For example, an address with ISO
        /// code DE whose lookup returns a country shows that country's DisplayName; where the
        /// lookup gives null, the country text stored on the document is shown.
        /// </summary>
        protected VerkaufsvorgangViewModel(TVorgang vorgang, ICountryService countryService)
            : base(vorgang)
        {
            // Kept as TVorgang so derived rows, such as the order row, read Auftragsnummer and the
            // other fields of their type without a cast.
            Vorgang = vorgang;
            // Resolved once here, so the grid never calls the country service while rendering.
            LieferadresseLand = countryService.GetCountryByIso2(vorgang.LieferadresseLandIso, null)?.DisplayName ?? vorgang.LieferadresseLand;
            // Each address falls back on its own, so one may show the looked-up name while the
            // other shows the stored text.
            RechnungsadresseLand = countryService.GetCountryByIso2(vorgang.RechnungsadresseLandIso, null)?.DisplayName ?? vorgang.RechnungsadresseLand;
        }

        protected TVorgang Vorgang { get; }

        /// <summary>
        /// Hidden internal id. The order row's kAuftrag returns this same Id.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneID), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Int. Nr.", Visibility = ListViewColumnVisibility.Hidden)]
        public int Id => Vorgang.Id;

        /// <summary>The order of the row; 0 where the row is no order.</summary>
        public abstract int kAuftrag { get; }

        /// <summary>
        /// DisplayIndex 1, 3 and 6 here leave 2, 4 and 5 for the derived row; the order row puts
        /// its number, net value and gross value there.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Erstellungsdatum), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110)]
        public DateTime? Erstellt => Vorgang.Erstellt;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundennummer), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Kundennummer", DisplayIndex = 3, Width = 93)]
        public string KundeNr => Vorgang.KundeNr;

        public int KundeId => Vorgang.KundeId;

        /// <summary>
        /// Same value as KundeId, read from the same document field.
        /// </summary>
        public int kKunde => Vorgang.KundeId;

        public int kFirma => Vorgang.FirmaId;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrung), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Währung", DisplayIndex = 6, Width = 60)]
        public string Waehrung => Vorgang.Waehrung;

        public decimal Waehrungsfaktor => Vorgang.Waehrungsfaktor;

        public int nPlattform => Vorgang.Plattform;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Anmerkung), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Anmerkung", Width = 300)]
        public string Anmerkung => Vorgang.Anmerkung;

        /// <summary>
        /// The header text comes from the customer comment resource although the column key is
        /// Sonstiges; the column starts hidden.
        /// </summary>
        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundenkommentar), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Sonstiges", Visibility = ListViewColumnVisibility.Hidden)]
        public string Sonstiges => Vorgang.Sonstiges;

        [ListViewColumn("Firma", Width = 120)]
        public string RechnungsadresseFirma => Vorgang.RechnungsadresseFirma;

        [ListViewColumn("Vorname", Width = 100)]
        public string RechnungsadresseVorname => Vorgang.RechnungsadresseVorname;

        [ListViewColumn("Nachname", Width = 100)]
        public string RechnungsadresseNachname => Vorgang.RechnungsadresseNachname;

        [ListViewColumn("Straße", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseStrasse => Vorgang.RechnungsadresseStrasse;

        [ListViewColumn("Firmenzusatz", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseZusatz => Vorgang.RechnungsadresseZusatz;

        [ListViewColumn("PLZ", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadressePlz => Vorgang.RechnungsadressePlz;

        [ListViewColumn("Ort", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseOrt => Vorgang.RechnungsadresseOrt;

        [Display(Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_RechnungsadresseBundesland), ResourceType = typeof(VerkaufsverwaltungResources))]
        [ListViewColumn("Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseBundesland => Vorgang.RechnungsadresseBundesland;

        /// <summary>
        /// Unlike the forwarding properties, this is a get-only value set in the constructor, so it
        /// keeps the name resolved at creation even if the document changes later.
        /// </summary>
        [ListViewColumn("Land", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseLand { get; }

        [ListViewColumn("Lieferadresse Firma", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseFirma => Vorgang.LieferadresseFirma;

        [ListViewColumn("Lieferadresse Vorname", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseVorname => Vorgang.LieferadresseVorname;

        [ListViewColumn("Lieferadresse Nachname", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseNachname => Vorgang.LieferadresseNachname;

        [ListViewColumn("Lieferadresse Straße", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseStrasse => Vorgang.LieferadresseStrasse;

        [ListViewColumn("Lieferadresse Firmenzusatz", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseZusatz => Vorgang.LieferadresseZusatz;

        [ListViewColumn("Lieferadresse PLZ", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadressePlz => Vorgang.LieferadressePlz;

        [ListViewColumn("Lieferadresse Ort", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseOrt => Vorgang.LieferadresseOrt;

        [ListViewColumn("Lieferadresse Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseBundesland => Vorgang.LieferadresseBundesland;

        /// <summary>
        /// Set once in the constructor like RechnungsadresseLand, with the same fallback to the
        /// stored text.
        /// </summary>
        [ListViewColumn("Lieferadresse Land", Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseLand { get; }

        /// <summary>
        /// From here on the members carry no column attribute, so these address parts are not list
        /// columns.
        /// </summary>
        public string RechnungsadresseAnrede => Vorgang.RechnungsadresseAnrede;

        public string RechnungsadresseTitel => Vorgang.RechnungsadresseTitel;

        public string RechnungsadresseAdressZusatz => Vorgang.RechnungsadresseAdressZusatz;

        public string RechnungsadresseUstId => Vorgang.RechnungsadresseUstId;

        public string LieferadresseAnrede => Vorgang.LieferadresseAnrede;

        public string LieferadresseTitel => Vorgang.LieferadresseTitel;

        public string LieferadresseAdressZusatz => Vorgang.LieferadresseAdressZusatz;

        public string LieferadresseUstId => Vorgang.LieferadresseUstId;
    }
}
