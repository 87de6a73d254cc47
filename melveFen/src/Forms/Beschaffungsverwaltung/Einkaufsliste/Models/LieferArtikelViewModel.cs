/*
 * Presents one purchase-list delivery item as a list-view row and reads each column value straight
 * from the wrapped LieferartikelBase. Attributes set the column captions, order and visibility.
 * Order quantity, supplier, warehouse and note are editable; their setters write into the wrapped
 * object and raise a matching event only when the stored value changes. BeforeEdit picks an editor
 * by column name and takes its choice lists from the lazily loaded Lieferanten and WarenlagerList,
 * so those two must be assigned before a supplier or warehouse cell is edited. BeforeRender tints
 * the article number cell of inactive items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Drawing;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms.CustomListViewEditModes;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste;

namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models
{
    public class LieferArtikelViewModel : OverfillViewModelBase<LieferartikelBase>, IListViewCustomEditing, IListViewCustomRendering
    {
        /// <summary>
        /// The wrapped item holds all the state. Every getter reads from it and every setter writes
        /// into it, so no value is cached in this class and outside changes to the item show up on
        /// the next read.
        /// </summary>
        private readonly LieferartikelBase _lieferartikelBase;
        /// <summary>
        /// These names must equal the first argument of the matching ListViewColumn attributes,
        /// because BeforeEdit switches on the column name. The note column's attribute uses the
        /// literal "Hinweis", so renaming either side alone drops that column's editor.
        /// </summary>
        private const string BestellmengeColumn = "Benötigte Bestellmenge";
        private const string LieferantColumn = "Lieferant";
        private const string WarenlagerColumn = "Warenlager";
        private const string HinweisColumn = "Hinweis";

        /// <summary>
        /// Each event fires from its property setter after the new value is stored, and only when
        /// that value differs from the old one; re-entering the same value raises nothing.
        /// </summary>
        public event EventHandler BestellmengeChanged;
        public event EventHandler LieferantChanged;
        public event EventHandler WarenlagerChanged;
        public event EventHandler HinweisChanged;

        private void RaiseBestellmengeChanged()
        {
            BestellmengeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseLieferantChanged()
        {
            LieferantChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseWarenlagerChanged()
        {
            WarenlagerChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseHinweisChanged()
        {
            HinweisChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Placeholders with id 0 and an empty name stand for "none chosen". Each view model keeps
        /// exactly one instance of each, so BeforeEdit can recognise them with ReferenceEquals.
        /// </summary>
        private readonly LieferantViewModel _dummyLieferant = new(0, string.Empty);
        private readonly WarenlagerViewModel _dummyWarenlager = new(0, string.Empty);

        /// <summary>
        /// The same object goes to the base class and to the local field, so both work on one item.
        /// </summary>
        public LieferArtikelViewModel(LieferartikelBase lieferartikel) : base(lieferartikel)
        {
            _lieferartikelBase = lieferartikel;
        }

        /// <summary>
        /// Choice lists for the supplier and warehouse editors. BeforeEdit reads Value, so a
        /// property left unassigned throws there, while a Value of null gives an empty list.
        /// BeforeEdit may insert a placeholder into the loaded list itself.
        /// </summary>
        public Lazy<IList<LieferantViewModel>> Lieferanten { get; set; }
        public Lazy<IList<WarenlagerViewModel>> WarenlagerList { get; set; }

        public int ArtikelId => _lieferartikelBase.ArtikelId;
        /// <summary>
        /// Gives 0 when no supplier is set, because LieferantId then returns the placeholder with
        /// id 0.
        /// </summary>
        public int kLieferant => LieferantId.Id;
        /// <summary>
        /// A missing standard warehouse reads as 0.
        /// </summary>
        public int StandardLager => (_lieferartikelBase.StandardLager ?? 0);
        public long kArtikelEinkaufsliste => _lieferartikelBase.kArtikelEinkaufsliste;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_ArtNr_Artikelnummer))]
        [ListViewColumn("Artikelnummer", DisplayIndex = 1, Visibility = ListViewColumnVisibility.Initial, Sortable = true)]
        public string ArtNr => _lieferartikelBase.ArtNr;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Barcode_EAN))]
        [ListViewColumn("EAN", DisplayIndex = 15, Visibility = ListViewColumnVisibility.Available, Sortable = true)]
        public string Barcode => _lieferartikelBase.Barcode;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Name_Name))]
        [ListViewColumn("Name", DisplayIndex = 2, Visibility = ListViewColumnVisibility.Initial, Sortable = true)]
        public string Name => _lieferartikelBase.Name;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Anzahl_Benötigte_Bestellmenge))]
        [ListViewColumn(BestellmengeColumn, DisplayIndex = 3, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float, IsEditable = true)]
        public decimal Anzahl
        {
            // Reads the stored quantity as it is; the flooring for items that cannot be split
            // happens only when a value is written.
            get => _lieferartikelBase.Anzahl;
            set
            {
                // Items that cannot be split keep whole units only, for example 3.7 becomes 3.
                // The comparison uses the rounded value. Equal input leaves the quantity
                // unchanged and raises no event.
                var anzahl = _lieferartikelBase.Teilbar ? value : Math.Floor(value);
                if (_lieferartikelBase.Anzahl == anzahl)
                {
                    return;
                }

                _lieferartikelBase.Anzahl = anzahl;
                // Raised after the store, so handlers read the new quantity.
                RaiseBestellmengeChanged();
            }
        }

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_RealBestellmenge_Tatsächliche_Bestellmenge))]
        [ListViewColumn("Tatsächliche Bestellmenge", DisplayIndex = 4, Visibility = ListViewColumnVisibility.Initial,
            Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal RealBestellmenge
        {
            get
            {
                // Fits the wanted quantity to the supplier's ordering rules: first raise it to the
                // minimum order, then round it up to the next multiple of the order interval.
                // Example: Anzahl 7, MindestAbnahme 10 and AbnahmeIntervall 4 give 10, then 10 % 4
                // = 2, so the result is 4 - 2 + 10 = 12.
                decimal bestellmenge = Anzahl;
                // A zero or negative quantity skips both rules and is returned unchanged.
                if (Anzahl > 0)
                {
                    // The minimum only raises the quantity; an Anzahl above it is kept.
                    if (Anzahl < MindestAbnahme)
                    {
                        bestellmenge = MindestAbnahme;
                    }

                    // An interval of 0 or less means no rounding, so the value after the minimum
                    // check is returned.
                    if (AbnahmeIntervall > 0)
                    {
                        // Below one interval the interval itself is the result. For example,
                        // Anzahl 2 with no minimum and interval 5 gives 5.
                        if (bestellmenge < AbnahmeIntervall)
                        {
                            return AbnahmeIntervall;
                        }

                        // The decimal remainder also works for fractional intervals: 1.3 with
                        // interval 0.5 gives 0.5 - 0.3 + 1.3 = 1.5. An exact multiple falls
                        // through and is returned unchanged.
                        if (bestellmenge % AbnahmeIntervall != 0)
                        {
                            return (AbnahmeIntervall - (bestellmenge % AbnahmeIntervall)) + bestellmenge;
                        }
                    }
                }

                return bestellmenge;
            }
        }

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_AufEinkaufslisteGesetzt_Auf_Einkaufsliste))]
        [ListViewColumn("Auf Einkaufsliste", DisplayIndex = 29, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal AufEinkaufslisteGesetzt => _lieferartikelBase.AufEinkaufslisteGesetzt;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_LieferantId_Lieferant))]
        [ListViewColumn(LieferantColumn, DisplayIndex = 5, Visibility = ListViewColumnVisibility.Initial, Sortable = true, IsEditable = true)]
        public LieferantViewModel LieferantId
        {
            get
            {
                // An id of 0 or less means no supplier and yields the shared placeholder. Any
                // other id builds a new view model on each call, so only the placeholder keeps its
                // reference identity between reads.
                if (_lieferartikelBase.LieferantId <= 0)
                {
                    return _dummyLieferant;
                }

                return new LieferantViewModel(_lieferartikelBase.LieferantId, _lieferartikelBase.LieferantName);
            }
            set
            {
                // Null is ignored, and sameness is judged by id only, so picking a supplier with
                // the same id but another name changes nothing. Picking the placeholder while a
                // supplier is set stores id 0 and an empty name.
                if (value == null || _lieferartikelBase.LieferantId == value.Id)
                {
                    return;
                }

                // The name is stored together with the id, so the getter rebuilds the selection
                // with the right caption. The event fires only after both are written.
                _lieferartikelBase.LieferantId = value.Id;
                _lieferartikelBase.LieferantName = value.Name;
                RaiseLieferantChanged();
            }
        }

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Warenlager_Warenlager))]
        [ListViewColumn(WarenlagerColumn, DisplayIndex = 6, Visibility = ListViewColumnVisibility.Initial,
            Sortable = false, IsEditable = true)]
        public WarenlagerViewModel Warenlager
        {
            get
            {
                // kWarenlager is nullable, and a null value does not compare as greater than 0, so
                // both null and non-positive ids give the placeholder.
                if (!(_lieferartikelBase.kWarenlager > 0))
                {
                    return _dummyWarenlager;
                }

                // Value cannot throw here, because the check above has already ruled out null.
                return new WarenlagerViewModel(_lieferartikelBase.kWarenlager.Value, _lieferartikelBase.WarenlagerName);
            }
            set
            {
                // A stored null never equals an int id. Picking the placeholder while no warehouse
                // is stored therefore writes 0 and raises WarenlagerChanged.
                if (value == null || _lieferartikelBase.kWarenlager == value.Id)
                {
                    return;
                }

                _lieferartikelBase.kWarenlager = value.Id;
                _lieferartikelBase.WarenlagerName = value.Name;
                RaiseWarenlagerChanged();
            }
        }

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_EKNettoAktuell_EK_Netto))]
        [ListViewColumn("EK Netto", DisplayIndex = 7, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal EKNettoAktuell => _lieferartikelBase.EKNettoAktuell;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Lieferzeit_Lieferzeit))]
        [ListViewColumn("Lieferzeit", DisplayIndex = 9, Visibility = ListViewColumnVisibility.Initial, Sortable = true)]
        public int Lieferzeit => _lieferartikelBase.Lieferzeit;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_MindestAbnahme_Mindestabnahme))]
        [ListViewColumn("Mindestabnahme", DisplayIndex = 19, Visibility = ListViewColumnVisibility.Available, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal MindestAbnahme => (decimal)_lieferartikelBase.MindestAbnahme;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_LiefBestand_Bestand_bei_Lieferanten))]
        [ListViewColumn("Bestand bei Lieferanten", DisplayIndex = 8, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal LiefBestand => _lieferartikelBase.LiefBestand;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_AbnahmeIntervall_Abnahmeintervall))]
        [ListViewColumn("Abnahmeintervall", DisplayIndex = 20, Visibility = ListViewColumnVisibility.Available,
            Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal AbnahmeIntervall => _lieferartikelBase.AbnahmeIntervall;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_WaehrungISO_Währung))]
        [ListViewColumn("Währung", DisplayIndex = 10, Visibility = ListViewColumnVisibility.Initial, Sortable = true)]
        public string WaehrungISO => _lieferartikelBase.WaehrungISO;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Fehlbestand_Fehlbestand))]
        [ListViewColumn("Fehlbestand", DisplayIndex = 11, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal Fehlbestand => _lieferartikelBase.Fehlbestand;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Verfuegbar_Verfügbar))]
        [ListViewColumn("Verfügbar", DisplayIndex = 12, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal Verfuegbar => _lieferartikelBase.Verfuegbar;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Mindestbestand_Mindestbestand))]
        [ListViewColumn("Mindestbestand", DisplayIndex = 13, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal Mindestbestand => _lieferartikelBase.Mindestbestand;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_MindestbestandGlobal_Mindestbestand_global))]
        [ListViewColumn("Mindestbestand global", DisplayIndex = 33, Visibility = ListViewColumnVisibility.Initial,
            Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal MindestbestandGlobal => _lieferartikelBase.MindestbestandGlobal;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Zulauf_Im_Zulauf))]
        [ListViewColumn("Im Zulauf", DisplayIndex = 28, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal Zulauf => _lieferartikelBase.Zulauf;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_LagerbestandEigen_Eigener_Bestand))]
        [ListViewColumn("Eigener Bestand", DisplayIndex = 31, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal LagerbestandEigen => _lieferartikelBase.LagerbestandEigen;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_EkNettoGesamt_Summe_EK_Netto))]
        [ListViewColumn("Summe EK Netto", DisplayIndex = 30, Visibility = ListViewColumnVisibility.Available, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal EkNettoGesamt => _lieferartikelBase.EkNettoGesamt;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_ArtikelGld_Ø_EK_Netto))]
        [ListViewColumn("Ø EK Netto", DisplayIndex = 14, Visibility = ListViewColumnVisibility.Available, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal ArtikelGld => _lieferartikelBase.ArtikelGld;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_NameBenutzer_Benutzer))]
        [ListViewColumn("Benutzer", DisplayIndex = 16, Visibility = ListViewColumnVisibility.Available, Sortable = true)]
        public string NameBenutzer => _lieferartikelBase.NameBenutzer;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Erstellt_Erstellt_am))]
        [ListViewColumn("Erstellt am", DisplayIndex = 18, Visibility = ListViewColumnVisibility.Available,
            Sortable = true)]
        public DateTime Erstellt => _lieferartikelBase.Erstellt;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Hinweis_Hinweis))]
        [ListViewColumn("Hinweis", DisplayIndex = 21, Visibility = ListViewColumnVisibility.Available, Sortable = true, IsEditable = true)]
        public string Hinweis
        {
            get => _lieferartikelBase.Hinweis;
            set
            {
                // This is plain string equality, so null and an empty string count as different
                // and changing one into the other raises HinweisChanged.
                if (_lieferartikelBase.Hinweis == value)
                {
                    return;
                }

                _lieferartikelBase.Hinweis = value;
                RaiseHinweisChanged();
            }
        }

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Reserviert_Reserviert))]
        [ListViewColumn("Reserviert", DisplayIndex = 22, Visibility = ListViewColumnVisibility.Available,
            Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal Reserviert => _lieferartikelBase.Reserviert;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_LieferantStd_Standard_Lieferant))]
        [ListViewColumn("Standard-Lieferant", DisplayIndex = 23, Visibility = ListViewColumnVisibility.Initial, Sortable = true)]
        public string LieferantStd => _lieferartikelBase.LieferantStd;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_LieferantSchnellster_Schnellster_Lieferant))]
        [ListViewColumn("Schnellster Lieferant", DisplayIndex = 24, Visibility = ListViewColumnVisibility.Initial, Sortable = true)]
        public string LieferantSchnellster => _lieferartikelBase.LieferantSchnellster;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_LieferantGuenstigster_Günstigster_Lieferant))]
        [ListViewColumn("Günstigster Lieferant", DisplayIndex = 25, Visibility = ListViewColumnVisibility.Initial,
            Sortable = true)]
        public string LieferantGuenstigster => _lieferartikelBase.LieferantGuenstigster;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_HAN_HAN))]
        [ListViewColumn("HAN", DisplayIndex = 27, Visibility = ListViewColumnVisibility.Available, Sortable = true)]
        public string HAN => _lieferartikelBase.HAN;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_BestellmengeGesamt_Bestellmenge_Gesamt))]
        [ListViewColumn("BestellmengeGesamt", DisplayIndex = 32, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal? BestellmengeGesamt => _lieferartikelBase.BestellmengeGesamt;

        [Display(ResourceType = typeof(EinkaufResources),
            Name = nameof(EinkaufResources.LieferArtikelViewModel_Artikel_Aktiv))]
        [ListViewColumn("ArtikelAktiv", DisplayIndex = 33, Visibility = ListViewColumnVisibility.Available,
            Sortable = true)]
        public bool ArtikelAktiv => _lieferartikelBase.ArtikelAktiv;

        /// <summary>
        /// Returns the column's PropertyName, or null when the column is null or its name is null
        /// or empty. The method uses no instance state.
        /// </summary>
        public static string GetPropertyName(IListViewColumn column)
        {
            if (column == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return null;
        }

        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            // Columns not listed here leave args untouched, so they get no editor from this
            // method.
            switch (args.ColumnName)
            {
                case LieferantColumn:
                    // Inserting the placeholder changes the loaded list itself, so the entry stays
                    // there for later edits. The Contains check keeps it from being added twice.
                    // The entry is added only while the row has no supplier.
                    IList<LieferantViewModel> lieferanten = Lieferanten.Value ?? new List<LieferantViewModel>();
                    if (ReferenceEquals(LieferantId, _dummyLieferant) && !lieferanten.Contains(_dummyLieferant))
                    {
                        // Index 0 puts the "none" entry first in the choice list.
                        lieferanten.Insert(0, _dummyLieferant);
                    }

                    args.EditMode = new RestrictedValuesEditMode(lieferanten);
                    break;
                case BestellmengeColumn:
                    // If the edited value is written through Anzahl, its setter floors it for
                    // items that cannot be split. For example, 0.5 entered for such an item would
                    // store 0.
                    args.EditMode = FloatEditMode.WithMinimun(2, 0.0001m);
                    break;
                case HinweisColumn:
                    args.EditMode = new TextEditMode();
                    break;
                case WarenlagerColumn:
                    // Same pattern as the supplier list. WarenlagerViewModel does not override
                    // Equals, so Contains finds the placeholder only by reference.
                    IList<WarenlagerViewModel> warenlagerList = WarenlagerList.Value ?? new List<WarenlagerViewModel>();
                    if (ReferenceEquals(Warenlager, _dummyWarenlager) &&
                        !warenlagerList.Contains(_dummyWarenlager))
                    {
                        warenlagerList.Insert(0, _dummyWarenlager);
                    }

                    args.EditMode = new RestrictedValuesEditMode(warenlagerList);
                    break;
            }
        }

        /// <summary>
        /// Highlights the article number cell of inactive items. The column is matched by the
        /// name given in its ListViewColumn attribute.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            if (!_lieferartikelBase.ArtikelAktiv && args.ColumnName == "Artikelnummer")
            {
                // Pale yellow. With three arguments FromArgb sets alpha to 255, so the colour is
                // fully opaque.
                args.BackgroundColor = Color.FromArgb(255,255,128);
            }
        }
    }
}
