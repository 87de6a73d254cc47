/*
 * Presents one incoming invoice as a list-view row, deriving from OverfillViewModelBase rather
 * than ViewModelBase. Most properties read straight through to the wrapped EingangsrechnungBase.
 * Status is the exception: it translates the stored value into text through
 * cylatroEingangsrechnungList. Columns fall into two groups. Fifteen carry DisplayIndex and Width,
 * while the address and contact fields are only marked with Available visibility and get no index
 * or width. A static helper extracts the bound property name from a column object and does not
 * touch any instance state.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using melveFen.Forms.Einkaufsverwaltung.Resources;
    using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
    using prireTec.classes.solsaTec;
    using JetBrains.Annotations;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Common.Forms.ListView;

    public class EingangsrechnungViewModel : OverfillViewModelBase<EingangsrechnungBase>, IListViewCustomRendering
    {
        /// <summary>
        /// Declared NotNull for analysis only. It is assigned once in the constructor and read by
        /// every getter.
        /// </summary>
        [NotNull]
        private readonly EingangsrechnungBase _eingangsrechnung;

        /// <summary>
        /// The same object goes to the base constructor and to the field. Nothing checks it for
        /// null, so a null argument only fails later, when a getter runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EingangsrechnungViewModel(
            [NotNull] EingangsrechnungBase eingangsrechnung) : base(eingangsrechnung)
        {
            this._eingangsrechnung = eingangsrechnung;
        }

        /// <summary>
        ///     Gets the name of the bound property of the column
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [CanBeNull]
        public static string GetPropertyName([CanBeNull] IListViewColumn column)
        {
            // A missing column is answered with null rather than an exception, so callers may pass
            // whatever column lookup they have.
            if (column is null)
            {
                return null;
            }

            // IsNullOrEmpty treats null and empty the same way, so callers only need a null check.
            // A column whose PropertyName is "Netto" yields "Netto", while one with no name or an
            // empty name falls through to the final null.
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }
            
            return null;
        }

        /// <summary>
        /// The invoice Id. It has no Display or ListViewColumn attribute, so it is not marked as a
        /// column.
        /// </summary>
        public int EingangsrechnungKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Id;
        }
        
        /// <summary>
        /// Index 2, after Erstellt (1). The indexed columns run Erstellt, EigeneRechnungsnummer,
        /// Fremdbelegnummer, Lieferant, Netto, Brutto, Lieferantenwährung, Belegdatum, Status, and
        /// so on up to 15.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Eigene_Rechnungsnummer))]
        [ListViewColumn("Eigene Rechnungsnummer", DisplayIndex = 2, Width = 141)]
        public string EigeneRechnungsnummer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.EigeneRechnungsnummer;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fremdbelegnummer))]
        [ListViewColumn("Fremdbelegnummer", DisplayIndex = 3, Width = 141)]
        public string Fremdbelegnummer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Fremdbelegnummer;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant))]
        [ListViewColumn("Lieferant", DisplayIndex = 4, Width = 150)]
        public string Lieferant
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Lieferant;
        }

        /// <summary>
        /// First of the address and contact columns, which run through Mail. They set Visibility to
        /// Available and give no DisplayIndex or Width, unlike the columns with fixed positions.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Adresszusatz))]
        [ListViewColumn("Adresszusatz", Visibility = ListViewColumnVisibility.Available)]
        public string Adresszusatz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Adresszusatz;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Strasse))]
        [ListViewColumn("Straße", Visibility = ListViewColumnVisibility.Available)]
        public string Strasse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Strasse;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_PLZ))]
        [ListViewColumn("PLZ", Visibility = ListViewColumnVisibility.Available)]
        public string Plz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Plz;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Ort))]
        [ListViewColumn("Ort", Visibility = ListViewColumnVisibility.Available)]
        public string Ort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Ort;
        }

        /// <summary>
        /// Header and resource say Land, but the value is the stored LandIso string, passed through
        /// unchanged.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Land))]
        [ListViewColumn("Land", Visibility = ListViewColumnVisibility.Available)]
        public string LandIso
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.LandIso;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bundesland))]
        [ListViewColumn("Bundesland", Visibility = ListViewColumnVisibility.Available)]
        public string Bundesland
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Bundesland;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Telefon))]
        [ListViewColumn("Telefon", Visibility = ListViewColumnVisibility.Available)]
        public string Tel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Tel;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fax))]
        [ListViewColumn("Fax", Visibility = ListViewColumnVisibility.Available)]
        public string Fax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Fax;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Mobil))]
        [ListViewColumn("Mobil", Visibility = ListViewColumnVisibility.Available)]
        public string Mobil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Mobil;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EMail))]
        [ListViewColumn("E-Mail", Visibility = ListViewColumnVisibility.Available)]
        public string Mail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Mail;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Status))]
        [ListViewColumn("Status", DisplayIndex = 9, Width = 90)]
        public string Status
        {
            // Casts the stored status to the cylatroEingangsrechnungList.Status enum and uses that
            // as the StatusList key. The column therefore shows the looked-up text rather than the
            // raw value. The C# cast itself does not check whether the enum defines that value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => cylatroEingangsrechnungList.StatusList[(cylatroEingangsrechnungList.Status) this._eingangsrechnung.Status];
        }
        
        /// <summary>
        /// A boolean column at index 12. The value is read as stored, with no check against Bezahlt
        /// or Status.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Zur_Zahlung_Freigeben))]
        [ListViewColumn("Zur Zahlung freigegeben", DisplayIndex = 12, Width = 129)]
        public bool ZahlungFreigegeben
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.ZahlungFreigegeben;
        }
        
        /// <summary>
        /// A non-nullable DateTime, so this column always has a date value to show. What the
        /// wrapped object returns for an unpaid invoice is decided there.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bezahlt_Am))]
        [ListViewColumn("Bezahlt am", DisplayIndex = 13, Width = 106)]
        public System.DateTime Bezahlt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Bezahlt;
        }
        
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Erstellt_Am))]
        [ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110)]
        public System.DateTime Erstellt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Erstellt;
        }
        
        /// <summary>
        /// Index 10, between Status (9) and TageVerbleibend (11). The date is read as stored.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Zahlungsziel))]
        [ListViewColumn("Zahlungsziel", DisplayIndex = 10, Width = 106)]
        public System.DateTime Zahlungsziel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Zahlungsziel;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Belegdatum))]
        [ListViewColumn("Belegdatum", DisplayIndex = 8, Width = 106)]
        public System.DateTime Belegdatum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Belegdatum;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferantenwaehrung))]
        [ListViewColumn("Lieferantenwährung", DisplayIndex = 7, Width = 108)]
        public string WaehrungLieferantIso
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.WaehrungLieferantIso;
        }

        /// <summary>
        /// The remaining days are read from the wrapped object. No date arithmetic with
        /// Zahlungsziel is done in this class.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Tage_Verbleibend))]
        [ListViewColumn("Tage verbleibend", DisplayIndex = 11, Width = 93)]
        public int TageVerbleibend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.TageVerbleibend;
        }

        /// <summary>
        /// Netto (5) and Brutto (6) sit before the currency column (7). Both set the Decimal value
        /// type.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Summe_Netto))]
        [ListViewColumn("Summe netto", DisplayIndex = 5, Width = 74, ValueType = ListViewValueType.Decimal)]
        public decimal Netto
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Netto;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Summe_Brutto))]
        [ListViewColumn("Summe brutto", DisplayIndex = 6, Width = 77, ValueType = ListViewValueType.Decimal)]
        public decimal Brutto
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.Brutto;
        }
        
        /// <summary>
        /// Together with BruttoLieferantenWaehrung (15), this forms the second pair of sums, headed
        /// as amounts in the supplier's currency. They are the last two indexed columns and the
        /// widest at 182 and 185.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Summe_Netto_Lieferantenwaehrung))]
        [ListViewColumn("Summe netto in Lief.-Währung", DisplayIndex = 14, Width = 182, ValueType = ListViewValueType.Decimal)]
        public decimal NettoLieferantenWaehrung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.NettoLieferantenWaehrung;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Summe_Brutto_Lieferantenwaehrung))]
        [ListViewColumn("Summe brutto in Lief.-Währung", DisplayIndex = 15, Width = 185, ValueType = ListViewValueType.Decimal)]
        public decimal BruttoLieferantenWaehrung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._eingangsrechnung.BruttoLieferantenWaehrung;
        }

        /// <summary>
        /// Empty, so invoice rows satisfy IListViewCustomRendering without any per-row adjustment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}
