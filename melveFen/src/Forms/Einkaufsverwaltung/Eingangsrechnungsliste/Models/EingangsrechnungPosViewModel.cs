/*
 * Presents one position of an incoming invoice as a list-view row. Every displayed value is a
 * read-only pass-through to the wrapped EingangsrechnungPosBase, which is also handed to
 * ViewModelBase. Column order comes from DisplayIndex, not from the order of declaration: ArtNr is
 * 1, Name is 3, EkNetto is 4, MwSt is 6, and LieferantenBezeichnung is declared fifth but has
 * index 11. Two integer keys are exposed without column attributes.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using melveFen.Forms.Einkaufsverwaltung.Resources;
    using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
    using JetBrains.Annotations;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Mvvm;

    public class EingangsrechnungPosViewModel : ViewModelBase<EingangsrechnungPosBase>, IListViewCustomRendering
    {
        /// <summary>
        /// The single data source for every getter. It is assigned once in the constructor.
        /// </summary>
        private readonly EingangsrechnungPosBase _pos;

        /// <summary>
        /// JetBrains NotNull only informs static analysis, so a null position is not rejected here.
        /// Callers must pass a non-null row, because each getter dereferences this field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EingangsrechnungPosViewModel(
            [NotNull] EingangsrechnungPosBase pos): base(pos)
        {
            this._pos = pos;
        }

        /// <summary>
        ///     Gets the Key of the row
        /// </summary>
        public int EingangsrechnungPosKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.Id;
        }

        /// <summary>
        /// Exposes the linked article Id. It has no column attributes, so it is not marked as a
        /// column.
        /// </summary>
        public int ArtikelKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.ArtikelId;
        }

        /// <summary>
        /// The Display name comes from the EinkaufResources property named by nameof. The string
        /// argument of ListViewColumn is a separate, fixed text. DisplayIndex 1 with Width 120 puts
        /// this first among the columns set up here.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Artikelnummer))]
        [ListViewColumn("ArtNr.", DisplayIndex = 1, Width = 120)]
        public string ArtNr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.ArtNr;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant_Artikelnummer))]
        [ListViewColumn("Lief. ArtNr.", DisplayIndex = 2, Width = 124)]
        public string LieferantenArtNr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.LieferantenArtNr;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Artikelname))]
        [ListViewColumn("Name", DisplayIndex = 3, Width = 140)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.Name;
        }

        /// <summary>
        /// Index 11 puts this column after Hinweis (10) and before Han (12), even though it is
        /// declared between Name and MwSt.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant_Artikelname))]
        [ListViewColumn("Lieferantenbezeichnung", DisplayIndex = 11, Width = 170)]
        public string LieferantenBezeichnung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.LieferantenBezeichnung;
        }

        /// <summary>
        /// Marked as a Decimal value type, like the four EK price columns. The value is passed
        /// through as stored, so any percent formatting implied by the header is not applied here.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_MwSt))]
        [ListViewColumn("MwSt in %", DisplayIndex = 6, Width = 85, ValueType = ListViewValueType.Decimal)]
        public decimal MwSt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.MwSt;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Einheit))]
        [ListViewColumn("Einheit", DisplayIndex = 9, Width = 52)]
        public string Einheit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.Einheit;
        }

        /// <summary>
        /// Both the unit price and the total (index 5) are read as stored. No arithmetic between
        /// EkNetto, Menge and the totals happens in this class.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EK_Netto))]
        [ListViewColumn("EK netto", DisplayIndex = 4, Width = 57, ValueType = ListViewValueType.Decimal)]
        public decimal EkNetto
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.EkNetto;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EK_Netto_Gesamt))]
        [ListViewColumn("EK netto gesamt", DisplayIndex = 5, Width = 99, ValueType = ListViewValueType.Decimal)]
        public decimal EkNettoGesamt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.EkNettoGesamt;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EK_Brutto))]
        [ListViewColumn("EK brutto", DisplayIndex = 7, Width = 60, ValueType = ListViewValueType.Decimal)]
        public decimal EkBrutto
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.EkBrutto;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EK_Brutto_Gesamt))]
        [ListViewColumn("EK brutto gesamt", DisplayIndex = 8, Width = 101, ValueType = ListViewValueType.Decimal)]
        public decimal EkBruttoGesamt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.EkBruttoGesamt;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Hinweis))]
        [ListViewColumn("Hinweis", DisplayIndex = 10, Width = 200)]
        public string Hinweis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.Hinweis;
        }

        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_HAN))]
        [ListViewColumn("HAN", DisplayIndex = 12, Width = 150)]
        public string Han
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.Han;
        }
        
        /// <summary>
        /// Last column at index 13. Unlike the price and tax columns, it sets no ValueType,
        /// although it is also a decimal.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Menge))]
        [ListViewColumn("Menge", DisplayIndex = 13, Width = 60)]
        public decimal Menge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this._pos.Menge;
        }

        /// <summary>
        /// Empty, as in the other row view models here, so rows are drawn without per-row changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}
