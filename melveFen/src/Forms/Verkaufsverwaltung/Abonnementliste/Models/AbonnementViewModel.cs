/*
 * Wraps one subscription record (AbonnementBase) as a read-only row for a list view. Each property
 * exposes one field of the record, and its attributes set the column header, display order, width,
 * visibility and initial sort. Every property reads the wrapped record on each access, so the row
 * shows the record's current values; only the record reference and the rounding flag are stored.
 * The two total values are rounded through cylatroEinstellungen.RoundTo05IfRequired using the flag
 * given at construction, and the next due date is formatted as text. The short k-prefixed members
 * and the key map the record onto the sale and address interfaces the class implements, and a
 * static helper resolves a column's property name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Versandverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec;
using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using System.Windows.Forms;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models
{
    public class AbonnementViewModel : ViewModelBase<AbonnementBase>, ILieferadresse, IRechnungsadresse, IVerkaufsvorgang, IVerkaufsvorgangDetail
    {
        /// <summary>
        /// The same reference is also handed to the base constructor; every property in this class
        /// reads through this field.
        /// </summary>
        private readonly AbonnementBase _Abonnement;
        /// <summary>
        /// Fixed for the lifetime of the row, so a changed rounding setting only shows up in rows
        /// built afterwards.
        /// </summary>
        private readonly bool _rappenrundung;

        /// <summary>
        /// Stores the record and the rounding flag and does nothing else, so the cost of each
        /// column value is paid when that column is read.
        /// </summary>
        public AbonnementViewModel(AbonnementBase abonnement, bool rappenrundung)
            : base(abonnement)
        {
            _Abonnement = abonnement;
            this._rappenrundung = rappenrundung;
        }

        /// <summary>
        /// Column pattern used below: Display names the localized header through a key in
        /// VerkaufsverwaltungResources, and ListViewColumn gives the column name, position
        /// (DisplayIndex), width and visibility.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Abonnementsnummer))]
        [ListViewColumn("Abonnementsnummer", DisplayIndex = 2, Width = 115)]
        public string Abonnementsnummer => _Abonnement.Abonnementsnummer;

        [ListViewColumn("Kundennummer", DisplayIndex = 3, Width = 93)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundennummer))]
        public string KundeNr => _Abonnement.KundeNr;

        [ListViewColumn("Anmerkung", DisplayIndex = 17, Width = 300)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Anmerkung))]
        public string Anmerkung => _Abonnement.Anmerkung;

        /// <summary>
        /// The property is Sonstiges, but its header comes from the Kundenkommentar resource key,
        /// so the visible column title differs from the property name.
        /// </summary>
        [ListViewColumn("Sonstiges", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundenkommentar))]
        public string Sonstiges => _Abonnement.Sonstiges;

        [ListViewColumn("Währung", DisplayIndex = 6, Width = 56)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrung))]
        public string Waehrung => _Abonnement.Waehrung;

        /// <summary>
        /// Hidden columns set no DisplayIndex or Width here, so their position and width are left
        /// to the list view.
        /// </summary>
        [ListViewColumn("Währungsfaktor", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Waehrungsfaktor))]
        public decimal Waehrungsfaktor => _Abonnement.Waehrungsfaktor;

        [ListViewColumn("Status", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Status))]
        public string Statustext => _Abonnement.Statustext;

        /// <summary>
        /// This is the only column in the class that sets ValueType to Decimal explicitly; the
        /// other decimal columns leave it unset.
        /// </summary>
        [ListViewColumn("Zusatzgewicht", Visibility = ListViewColumnVisibility.Hidden, ValueType = ListViewValueType.Decimal)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Zusatzgewicht))]
        public decimal Zusatzgewicht => _Abonnement.Zusatzgewicht;

        /// <summary>
        /// The property keeps the name AuftragswertNetto while its column and header speak of
        /// Abonnementswert. The raw net value and the constructor's flag both go to
        /// cylatroEinstellungen.RoundTo05IfRequired, and the result is produced again on every
        /// read.
        /// </summary>
        [ListViewColumn("Abonnementswert Netto", DisplayIndex = 4, Width = 130)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AbonnementswertNetto))]
        public decimal AuftragswertNetto => cylatroEinstellungen.RoundTo05IfRequired(_Abonnement.AuftragswertNetto, this._rappenrundung);

        /// <summary>
        /// Goes through the same rounding call and flag as the net value, so the two shown totals
        /// are always rounded the same way.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AbonnementswertBrutto))]
        [ListViewColumn("Abonnementswert Brutto", DisplayIndex = 5, Width = 130)]
        public decimal AuftragswertBrutto => cylatroEinstellungen.RoundTo05IfRequired(_Abonnement.AuftragswertBrutto, this._rappenrundung);

        /// <summary>
        /// Unlike the net and gross values, this amount is returned as stored, with no rounding
        /// call.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_AbonnementswertVersandland))]
        [ListViewColumn("Abonnementswert Versandland", Visibility = ListViewColumnVisibility.Hidden)]
        public decimal AuftragswertVersandland => _Abonnement.AuftragswertVersandland;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Kundengruppe))]
        [ListViewColumn("Kundengruppe", Visibility = ListViewColumnVisibility.Hidden)]
        public string Kundengruppe => _Abonnement.Kundengruppe;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Versandart))]
        [ListViewColumn("Versandart", DisplayIndex = 8, Width = 117)]
        public string Versandartname => _Abonnement.Versandartname;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Zahlungsart))]
        [ListViewColumn("Zahlungsart", DisplayIndex = 7, Width = 78)]
        public string Zahlungsartname => _Abonnement.Zahlungsartname;

        [ListViewColumn("Firma", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Firma))]
        public string Firmenname => _Abonnement.Firmenname;

        [ListViewColumn("Bearbeiter", DisplayIndex = 16, Width = 81)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Bearbeiter))]
        public string Benutzername => _Abonnement.Benutzername;

        /// <summary>
        /// This is the first column (DisplayIndex 1) and the only one with a SortOrder. Descending
        /// puts the newest subscriptions at the top. SortOrder is the System.Windows.Forms enum,
        /// which is why that namespace is imported.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Erstellungsdatum))]
        [ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110, SortOrder = SortOrder.Descending)]
        public DateTime? Erstellt => _Abonnement.Erstellt;

        /// <summary>
        /// Also backs kKunde below, so hiding this column does not affect code that reads the
        /// customer key.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneKundeId))]
        [ListViewColumn("Int. Nr Kunde.", Visibility = ListViewColumnVisibility.Hidden)]
        public int KundeId => _Abonnement.KundeId;

        /// <summary>
        /// Also backs kAuftrag and AuftragKey below.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneID))]
        [ListViewColumn("Int. Nr.", Visibility = ListViewColumnVisibility.Hidden)]
        public int Id => _Abonnement.Id;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VersandlandISO))]
        [ListViewColumn("Versandland ISO", Visibility = ListViewColumnVisibility.Hidden)]
        public string VersandlandISO => _Abonnement.VersandlandISO;

        [ListViewColumn("Versandland Währung", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VersandlandWaehrung))]
        public string VersandlandWaehrung => _Abonnement.VersandlandWaehrung;

        [ListViewColumn("Versandland Währungsfaktor", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_VersandlandWaehrungsfaktor))]
        public decimal VersandlandWaehrungFaktor => _Abonnement.VersandlandWaehrungFaktor;

        /// <summary>
        /// A missing due date gives an empty string rather than null. A present date is formatted
        /// with ToShortDateString, which follows the current culture's short date pattern, so the
        /// shown text depends on the user's locale.
        /// </summary>
        [ListViewColumn("Nächste Fälligkeit", Visibility = ListViewColumnVisibility.Hidden)]
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_NaechsteFaelligkeit))]
        public string NaechsteFaelligkeit => _Abonnement.NaechsteFaelligkeit.HasValue
            ? _Abonnement.NaechsteFaelligkeit.Value.ToShortDateString()
            : string.Empty;

        /// <summary>
        /// From here on the address columns use ListViewColumnSettings, which sets only position,
        /// width and visibility; they carry no Display attribute or column name. This is the only
        /// one that sets Visibility to Visible explicitly.
        /// </summary>
        [ListViewColumnSettings(DisplayIndex = 9, Width = 150, Visibility = ListViewColumnVisibility.Visible)]
        public string LieferadresseFirma => _Abonnement.LieferadresseFirma;

        [ListViewColumnSettings(DisplayIndex = 11, Width = 104)]
        public string LieferadresseVorname => _Abonnement.LieferadresseVorname;

        /// <summary>
        /// Last name is placed at DisplayIndex 10, before first name at 11, even though it is
        /// declared after it.
        /// </summary>
        [ListViewColumnSettings(DisplayIndex = 10, Width = 120)]
        public string LieferadresseNachname => _Abonnement.LieferadresseNachname;

        [ListViewColumnSettings(DisplayIndex = 12, Width = 120)]
        public string LieferadresseStrasse => _Abonnement.LieferadresseStrasse;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseZusatz => _Abonnement.LieferadresseZusatz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseAdressZusatz => _Abonnement.LieferadresseAdressZusatz;

        [ListViewColumnSettings(DisplayIndex = 13, Width = 80)]
        public string LieferadressePlz => _Abonnement.LieferadressePlz;

        [ListViewColumnSettings(DisplayIndex = 14, Width = 80)]
        public string LieferadresseOrt => _Abonnement.LieferadresseOrt;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseBundesland => _Abonnement.LieferadresseBundesland;

        [ListViewColumnSettings(DisplayIndex = 15, Width = 93)]
        public string LieferadresseLand => _Abonnement.LieferadresseLand;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseTelefon => _Abonnement.LieferadresseTelefon;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseFax => _Abonnement.LieferadresseFax;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string LieferadresseMail => _Abonnement.LieferadresseMail;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseFirma => _Abonnement.RechnungsadresseFirma;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseVorname => _Abonnement.RechnungsadresseVorname;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseNachname => _Abonnement.RechnungsadresseNachname;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseStrasse => _Abonnement.RechnungsadresseStrasse;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseZusatz => _Abonnement.RechnungsadresseZusatz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseAdressZusatz => _Abonnement.RechnungsadresseAdressZusatz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadressePlz => _Abonnement.RechnungsadressePlz;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseOrt => _Abonnement.RechnungsadresseOrt;

        /// <summary>
        /// Unlike the other billing address members, this one is a full ListViewColumn with its own
        /// Display header instead of ListViewColumnSettings.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_RechnungsadresseBundesland))]
        [ListViewColumn("Rechnung Bundesland", Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseBundesland => _Abonnement.RechnungsadresseBundesland;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseLand => _Abonnement.RechnungsadresseLand;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseTelefon => _Abonnement.RechnungsadresseTelefon;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseMail => _Abonnement.RechnungsadresseMail;

        [ListViewColumnSettings(Visibility = ListViewColumnVisibility.Hidden)]
        public string RechnungsadresseFax => _Abonnement.RechnungsadresseFax;

        /// <summary>
        /// kAuftrag and kKunde repeat Id and KundeId under the names the implemented interfaces
        /// use, so they always match the hidden ID columns.
        /// </summary>
        public int kAuftrag => Id;
        /// <summary>
        /// A new VerkaufAuftragKey is built from Id on every read, so two reads return two separate
        /// key objects with the same Id.
        /// </summary>
        public VerkaufAuftragKey AuftragKey => new VerkaufAuftragKey(Id);
        public int kKunde => KundeId;
        /// <summary>
        /// Reads FirmaKey straight from the record; this is a different member from the hidden
        /// Firmenname column.
        /// </summary>
        public int kFirma => _Abonnement.FirmaKey;
        /// <summary>
        /// Both due flags are passed through from the record unchanged; no date logic happens in
        /// this class.
        /// </summary>
        public bool IsFaellig => _Abonnement.IsFaellig;
        public bool IsBaldFaellig => _Abonnement.IsBaldFaellig;

        /// <summary>
        /// Returns the column's PropertyName, or null when the column is null or its PropertyName
        /// is null or empty. For example, a column whose PropertyName is "" gives null, not "".
        /// </summary>
        public static string GetPropertyName(IListViewColumn column)
        {
            if (column == null)
                return null;

            // IsNullOrEmpty makes an empty string fall through to the final null, so callers only
            // need to check for null.
            if (!string.IsNullOrEmpty(column.PropertyName))
                return column.PropertyName;

            return null;
        }
    }
}
