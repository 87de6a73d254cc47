/*
 * Wraps one delivery article from the purchase list as a list-view row, for display and for
 * in-place editing. Most columns are read-only properties that read straight from the wrapped
 * article and are declared through ListViewColumn attributes. The four editable values (quantity,
 * supplier, warehouse, note) write back into that same article and raise their event only when the
 * stored value really changes. BeforeEdit chooses an edit mode for each column, and the choice
 * lists come from lazily loaded supplier and warehouse lists. The owner must assign Lieferanten
 * and WarenlagerList before those columns are edited, because BeforeEdit reads their Value.
 * RealBestellmenge derives the quantity actually ordered from the minimum purchase and the
 * purchase interval.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste;
using WarenlagerViewModel = melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models.WarenlagerViewModel;

namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models
{
    /// <summary>
    /// Implementing both list-view interfaces lets the grid ask each row for its own edit mode
    /// before a cell is edited and for its cell colours before a cell is drawn.
    /// </summary>
    public class LieferArtikelViewModel : OverfillViewModelBase<LieferartikelBase>,
        IListViewCustomEditing, IListViewCustomRendering
    {
        /// <summary>
        /// This is the same article that is handed to the base class. Every setter below writes
        /// into it directly, so the caller's object sees edits at once.
        /// </summary>
        private readonly LieferartikelBase _lieferartikel;
        /// <summary>
        /// Placeholder supplier with Id 0 and an empty name, returned whenever the article has no
        /// supplier. Because the same instance is handed out every time, BeforeEdit can recognise
        /// it and add it to the choice list as the empty option.
        /// </summary>
        private readonly LieferantViewModel _missingLieferant;

        /// <summary>
        /// These events fire only from the setters below and only after the stored value has
        /// actually changed, so listeners can recalculate without checking for no-op edits.
        /// </summary>
        public event EventHandler BestellmengeChanged;
        public event EventHandler LieferantChanged;
        public event EventHandler WarenlagerChanged;
        public event EventHandler HinweisChanged;

        /// <summary>
        /// This one constant serves as the warehouse column's name in its attribute and as the
        /// value BeforeEdit matches against, so the two cannot drift apart.
        /// </summary>
        private const string WarenlagerColumn = "Warenlager";

        private void RaiseWarenlagerChanged()
        {
            WarenlagerChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Placeholder warehouse for articles without one. It is a single instance so that
        /// BeforeEdit can detect it with ReferenceEquals.
        /// </summary>
        private readonly WarenlagerViewModel _dummyWarenlager = new(0, string.Empty);
        
        /// <summary>
        /// The factory runs only on the first read of Value, and only the supplier branch of
        /// BeforeEdit reads it. The loaded list is then kept and can be modified there.
        /// </summary>
        private Lazy<IList<LieferantViewModel>> _lieferanten;

        private void OnBestellmengeChanged()
        {
            BestellmengeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnLieferantChanged()
        {
            LieferantChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnHinweisChanged()
        {
            HinweisChanged?.Invoke(this, EventArgs.Empty);
        }

        public LieferArtikelViewModel(LieferartikelBase lieferartikel) : base(lieferartikel)
        {
            _missingLieferant = new LieferantViewModel(0, string.Empty);
            _lieferartikel = lieferartikel;
        }

        public Lazy<IList<LieferantViewModel>> Lieferanten
        {
            get => _lieferanten;
            set => _lieferanten = value;
        }

        /// <summary>
        /// Read lazily by the warehouse branch of BeforeEdit in the same way as Lieferanten.
        /// </summary>
        public Lazy<IList<WarenlagerViewModel>> WarenlagerList { get; set; }

        public int ArtikelId => _lieferartikel.ArtikelId;
        /// <summary>
        /// Goes through LieferantId, so an article without a supplier reports 0 here.
        /// </summary>
        public int kLieferant => LieferantId.Id;
        /// <summary>
        /// A missing standard warehouse is reported as 0.
        /// </summary>
        public int StandardLager => (_lieferartikel.StandardLager ?? 0);
        public long kArtikelEinkaufsliste => _lieferartikel.Id;

        [ListViewColumn("Artikelnummer", DisplayIndex = 1, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public string ArtNr => _lieferartikel.ArtNr;

        [ListViewColumn("EAN", DisplayIndex = 14, Visibility = ListViewColumnVisibility.Hide, Sortable = true)]
        public string Barcode => _lieferartikel.Barcode;

        [ListViewColumn("Name", DisplayIndex = 2, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public string Name => _lieferartikel.Name;

        [ListViewColumn("Bestellmenge", DisplayIndex = 3, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            IsEditable = true, ValueType = ListViewValueType.Float)]
        public decimal Anzahl
        {
            get => _lieferartikel.Anzahl;
            set
            {
                // Items that are not divisible keep whole units only. For example, 2.7 is stored
                // as 2. The equality check below compares the rounded amount, not the raw input.
                var anzahl = _lieferartikel.Teilbar
                    ? value
                    : decimal.Floor(value);
                // Because rounding happens first, typing 2.7 when 2 is already stored raises no
                // event.
                if (_lieferartikel.Anzahl == anzahl)
                {
                    return;
                }

                _lieferartikel.Anzahl = anzahl;
                OnBestellmengeChanged();
            }
        }

        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources),
            Name = nameof(Beschaffungsverwaltung.Resources.EinkaufResources.LieferArtikelViewModel_RealBestellmenge_Tatsächliche_Bestellmenge))]
        [ListViewColumn("Tatsächliche Bestellmenge", DisplayIndex = 4, Visibility = ListViewColumnVisibility.Initial,
            Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal RealBestellmenge
        {
            // Worked examples. With Anzahl 3, MindestAbnahme 5 and AbnahmeIntervall 4, the amount
            // becomes 5, then 5 % 4 = 1, so 4 - 1 + 5 = 8. With Anzahl 10 and interval 4 the
            // result is 12. With Anzahl 2, no minimum and interval 6 the result is 6. Zero or
            // negative quantities come back unchanged.
            get
            {
                decimal bestellmenge = Anzahl;
                if (Anzahl > 0)
                {
                    // The minimum purchase is applied first, so the interval rounding below starts
                    // from the raised amount.
                    if (Anzahl < MindestAbnahme)
                    {
                        bestellmenge = MindestAbnahme;
                    }

                    if (AbnahmeIntervall > 0)
                    {
                        // An amount below one interval is answered with exactly one interval,
                        // without the modulo step.
                        if (bestellmenge < AbnahmeIntervall)
                        {
                            return AbnahmeIntervall;
                        }

                        // Rounds up to the next multiple of the interval. An amount that is
                        // already a multiple falls through and is returned as it is.
                        if (bestellmenge % AbnahmeIntervall != 0)
                        {
                            return (AbnahmeIntervall - (bestellmenge % AbnahmeIntervall)) + bestellmenge;
                        }
                    }
                }

                return bestellmenge;
            }
        }

        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources),
            Name = nameof(Beschaffungsverwaltung.Resources.EinkaufResources.LieferArtikelViewModel_BestellmengeGesamt_Bestellmenge_Gesamt))]
        [ListViewColumn("BestellmengeGesamt", DisplayIndex = 32, Visibility = ListViewColumnVisibility.Initial, Sortable = true, ValueType = ListViewValueType.Float)]
        public decimal? BestellmengeGesamt => _lieferartikel.BestellmengeGesamt;

        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources),
            Name = nameof(Beschaffungsverwaltung.Resources.EinkaufResources.LieferArtikelViewModel_Artikel_Aktiv))]
        [ListViewColumn("ArtikelAktiv", DisplayIndex = 33, Visibility = ListViewColumnVisibility.Available,
            Sortable = true)]
        public bool ArtikelAktiv => _lieferartikel.ArtikelAktiv;

        [ListViewColumn("Auf Einkaufsliste", DisplayIndex = 29, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal AufEinkaufslisteGesetzt => _lieferartikel.AufEinkaufslisteGesetzt;

        [ListViewColumn("Lieferant", DisplayIndex = 4, Visibility = ListViewColumnVisibility.Show, Sortable = true, IsEditable = true)]
        public LieferantViewModel LieferantId
        {
            get
            {
                // Ids of 0 or below mean no supplier. Real suppliers get a new instance on every
                // read, so only the placeholder is identical from one call to the next.
                if (_lieferartikel.LieferantId <= 0)
                {
                    return _missingLieferant;
                }

                return new LieferantViewModel(_lieferartikel.LieferantId, _lieferartikel.LieferantName);
            }
            set
            {
                // Only the Id decides whether anything changed. The name is copied along with it,
                // so two entries that share an Id but differ in name count as equal.
                if (_lieferartikel.LieferantId == value.Id)
                {
                    return;
                }

                _lieferartikel.LieferantId = value.Id;
                _lieferartikel.LieferantName = value.Name;
                OnLieferantChanged();
            }
        }

        [Display(ResourceType = typeof(Beschaffungsverwaltung.Resources.EinkaufResources),
            Name = nameof(Beschaffungsverwaltung.Resources.EinkaufResources.LieferArtikelViewModel_Warenlager_Warenlager))]
        [ListViewColumn(WarenlagerColumn, DisplayIndex = 6, Visibility = ListViewColumnVisibility.Initial,
            Sortable = false, IsEditable = true)]
        public WarenlagerViewModel Warenlager
        {
            get
            {
                // kWarenlager is nullable. For null the lifted comparison is false, so both null
                // and values of 0 or below yield the placeholder.
                if (!(_lieferartikel.kWarenlager > 0))
                {
                    return _dummyWarenlager;
                }

                return new WarenlagerViewModel(_lieferartikel.kWarenlager.Value, _lieferartikel.WarenlagerName);
            }
            set
            {
                // A null choice is ignored. Choosing the placeholder stores Id 0 and an empty
                // name, which the getter then reports as the placeholder again.
                if (value == null || _lieferartikel.kWarenlager == value.Id)
                {
                    return;
                }

                _lieferartikel.kWarenlager = value.Id;
                _lieferartikel.WarenlagerName = value.Name;
                RaiseWarenlagerChanged();
            }
        }

        [ListViewColumn("EK Netto", DisplayIndex = 5, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Currency)]
        public decimal EKNettoAktuell => _lieferartikel.EKNettoAktuell;

        [ListViewColumn("Lieferzeit", DisplayIndex = 8, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public int Lieferzeit => _lieferartikel.Lieferzeit;

        [ListViewColumn("Mindestabnahme", DisplayIndex = 19, Visibility = ListViewColumnVisibility.Hide, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal MindestAbnahme => (decimal)_lieferartikel.MindestAbnahme;

        [ListViewColumn("Bestand bei Lieferanten", DisplayIndex = 7, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal LiefBestand => _lieferartikel.LiefBestand;

        [ListViewColumn("Abnahmeintervall", DisplayIndex = 20, Visibility = ListViewColumnVisibility.Hide, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal AbnahmeIntervall => _lieferartikel.AbnahmeIntervall;

        [ListViewColumn("Währung", DisplayIndex = 6, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public string WaehrungISO => _lieferartikel.WaehrungISO;

        [ListViewColumn("Fehlbestand", DisplayIndex = 9, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal Fehlbestand => _lieferartikel.Fehlbestand;

        [ListViewColumn("Verfügbar", DisplayIndex = 10, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal Verfuegbar => _lieferartikel.Verfuegbar;

        [ListViewColumn("Mindestbestand", DisplayIndex = 12, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal Mindestbestand => _lieferartikel.Mindestbestand;

        [ListViewColumn("Im Zulauf", DisplayIndex = 28, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal Zulauf => _lieferartikel.Zulauf;

        [ListViewColumn("Eigener Bestand", DisplayIndex = 31, Visibility = ListViewColumnVisibility.Show, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal LagerbestandEigen => _lieferartikel.LagerbestandEigen;

        [ListViewColumn("Summe EK Netto", DisplayIndex = 30, Visibility = ListViewColumnVisibility.Hide, Sortable = true,
            ValueType = ListViewValueType.Currency)]
        public decimal EkNettoGesamt => _lieferartikel.EkNettoGesamt;

        [ListViewColumn("Ø EK Netto", DisplayIndex = 13, Visibility = ListViewColumnVisibility.Hide, Sortable = true,
            ValueType = ListViewValueType.Currency)]
        public decimal ArtikelGld => _lieferartikel.ArtikelGld;

        [ListViewColumn("Benutzer", DisplayIndex = 15, Visibility = ListViewColumnVisibility.Hide, Sortable = true)]
        public string NameBenutzer => _lieferartikel.NameBenutzer;

        [ListViewColumn("Erstellt am", DisplayIndex = 18, Visibility = ListViewColumnVisibility.Hide, Sortable = true)]
        public DateTime Erstellt => _lieferartikel.Erstellt;

        [ListViewColumn("Hinweis", DisplayIndex = 21, Visibility = ListViewColumnVisibility.Hide, Sortable = true, IsEditable = true)]
        public string Hinweis
        {
            get => _lieferartikel.Hinweis;
            set
            {
                if (_lieferartikel.Hinweis == value)
                {
                    return;
                }

                _lieferartikel.Hinweis = value;
                OnHinweisChanged();
            }
        }

        [ListViewColumn("Reserviert", DisplayIndex = 22, Visibility = ListViewColumnVisibility.Hide, Sortable = true,
            ValueType = ListViewValueType.Float)]
        public decimal Reserviert => _lieferartikel.Reserviert;

        [ListViewColumn("Standard-Lieferant", DisplayIndex = 23, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public string LieferantStd => _lieferartikel.LieferantStd;

        [ListViewColumn("Schnellster Lieferant", DisplayIndex = 24, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public string LieferantSchnellster => _lieferartikel.LieferantSchnellster;

        [ListViewColumn("Günstigster Lieferant", DisplayIndex = 25, Visibility = ListViewColumnVisibility.Show, Sortable = true)]
        public string LieferantGuenstigster => _lieferartikel.LieferantGuenstigster;

        [ListViewColumn("HAN", DisplayIndex = 27, Visibility = ListViewColumnVisibility.Hide, Sortable = true)]
        public string HAN => _lieferartikel.HAN;

        /// <summary>
        /// Gives the column's property name, or null when the column is null or its name is null or
        /// empty. It never returns an empty string.
        /// </summary>
        [CanBeNull]
        public static string GetPropertyName([CanBeNull] IListViewColumn column)
        {
            if (column is null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return null;
        }

        /// <summary>
        /// Dispatches on the column name of the cell about to be edited. Columns not matched here
        /// get no edit mode assigned by this method.
        /// </summary>
        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            if (args.ColumnName == nameof(LieferantId))
            {
                // Reading Value may run the loader for the first time. The Contains check stops
                // the placeholder from being inserted twice, because Insert changes the loaded
                // list itself and the placeholder stays in it for later edits.
                var lieferanten = Lieferanten.Value ?? new List<LieferantViewModel>();
                // The empty option is offered only while this row actually has no supplier, so
                // rows with a supplier are not given a blank choice.
                if (LieferantId == _missingLieferant && !lieferanten.Contains(_missingLieferant))
                {
                    lieferanten.Insert(0, _missingLieferant);
                }
                    
                args.EditMode = new RestrictedValuesEditMode(lieferanten);
            }
            else if (args.ColumnName == nameof(Anzahl))
            {
                // Whatever this edit mode accepts still goes through the Anzahl setter, which
                // floors the value for non-divisible articles.
                args.EditMode = FloatEditMode.WithMinimun(2, 0.0001M);
            }
            else if (args.ColumnName == nameof(Hinweis))
            {
                args.EditMode = new TextEditMode();
            }
            else if (args.ColumnName == WarenlagerColumn)
            {
                // Same pattern as the supplier list: the loaded warehouse list is changed in
                // place, and the placeholder is added at the front only once.
                IList<WarenlagerViewModel> warenlagerList = WarenlagerList.Value ?? new List<WarenlagerViewModel>();
                // ReferenceEquals matches only the shared placeholder, because the getter builds a
                // new instance for every real warehouse.
                if (ReferenceEquals(Warenlager, _dummyWarenlager) &&
                    !warenlagerList.Contains(_dummyWarenlager))
                {
                    warenlagerList.Insert(0, _dummyWarenlager);
                }

                args.EditMode = new RestrictedValuesEditMode(warenlagerList);
            }
        }
    

        /// <summary>
        /// Highlights the article number cell of inactive items. The column is matched by the
        /// name given in its ListViewColumn attribute.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
            // Reads the activity flag from the wrapped article on every render, so the highlight
            // follows changes to the article without any event.
            if (!_lieferartikel.ArtikelAktiv && args.ColumnName == "Artikelnummer")
            {
                args.BackgroundColor = Color.FromArgb(255,255,128);
            }
        }
    }
}
