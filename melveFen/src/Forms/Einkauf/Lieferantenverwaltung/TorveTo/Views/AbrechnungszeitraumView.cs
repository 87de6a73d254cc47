/*
 * Lets the user choose a billing interval and, depending on its kind, a weekday, a day of the
 * month or a start date, and turns that choice into InitialDatum. Assigning Datasource creates the
 * binders once, linking the model's Beschreibung and InitialDatum to this control's properties and
 * filling the interval combo box from the model's list. Picking an interval writes the selected
 * model back to the data source, shows the matching input and sets that input from InitialDatum.
 * Changing an input recomputes InitialDatum and raises Validating. The handlers read the binding
 * helper's SelectedItem, so InitBindings must have run before any of them fires.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using talteNor;
using melveFen.Forms.Binder;
using DayOfWeek = System.DayOfWeek;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    // ReSharper disable once UnusedMember.Global
    public partial class AbrechnungszeitraumView : UserControl
    {
        /// <summary>
        /// Maps each AbrechnungsZeitraumModel to an int key taken from its Id, with a null model
        /// giving 0; its SelectedItem.Id picks the branch in every switch below.
        /// </summary>
        private ComboBoxBindingHelper<AbrechnungsZeitraumModel, int> _abrechnungszeitraumBindingHelper;
        private SimpleObjectBinder<IAbrechnungViewModel> _binder;
        private IAbrechnungViewModel _datasource;

        public AbrechnungszeitraumView()
        {
            InitializeComponent();
        }

        public IAbrechnungViewModel Datasource
        {
            get => _datasource;
            // A null value is ignored and keeps the previous data source. The binders are built on
            // the first non-null assignment and reused afterwards; the event handlers are removed
            // before they are added again, so each handler runs once per event.
            set
            {
                if(value == null)
                    return;

                _datasource = value;

                _cbAbrechnungszeitraum.SelectedIndexChanged -= CbAbrechnungszeitraumOnSelectedIndexChanged;
                _cbTage.SelectedIndexChanged -= InitialDateChanged;
                _cbWochentage.SelectedIndexChanged -= InitialDateChanged;
                _dtpBeginIntervall.ValueChanged -= InitialDateChanged;

                if(_binder == null)
                    InitBindings();
                _binder.DataSource = value;
                _abrechnungszeitraumBindingHelper.DataSource = value.AbrechnungsZeitraumList;

                _cbAbrechnungszeitraum.SelectedIndexChanged += CbAbrechnungszeitraumOnSelectedIndexChanged;
                // The interval handler is attached before the selection is set, so
                // SetComboboxVisibility and SetDateComboboxes run for the model's current interval
                // whenever this changes the index. The date handlers are attached only afterwards,
                // so the inputs filled from InitialDatum here do not start a recalculation.
                _cbAbrechnungszeitraum.SelectedItem = value.SelectedAbrechnungsZeitraumModel;

                _cbTage.SelectedIndexChanged += InitialDateChanged;
                _cbWochentage.SelectedIndexChanged += InitialDateChanged;
                _dtpBeginIntervall.ValueChanged += InitialDateChanged;
            }
        }

        public string Beschreibung
        {
            get => _txtAbrechnungszeitraumInfo.Text;
            set
            {
                // The stored text starts with the current interval name. For example, with
                // "Monatlich" selected and value "X", the box shows "Erläuterung: Monatlich", a
                // line break, then "X", and the getter returns all of that text.
                _txtAbrechnungszeitraumInfo.Text = $"Erläuterung: {_cbAbrechnungszeitraum.Text}{Environment.NewLine}{value}";
            }
        }

        /// <summary>
        /// Bound to Datasource.InitialDatum in InitBindings. CalculateDate writes it and
        /// SetDateComboboxes reads it.
        /// </summary>
        public DateTime InitialDatum { get; set; }

        private void InitialDateChanged(object sender, EventArgs eventArgs)
        {
            CalculateDate();
            // Raises this control's Validating event with a new CancelEventArgs after InitialDatum
            // has changed.
            OnValidating(new CancelEventArgs());
        }

        private void CalculateDate()
        {
            // Turns the selected interval's Id into the enum. Immer takes the current time,
            // Monatsschritte takes the picker value, and both Tag kinds use the day-of-month combo
            // box. Any other Id throws.
            switch((prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum)_abrechnungszeitraumBindingHelper.SelectedItem.Id)
            {
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.Immer:
                    InitialDatum = DateTime.Now;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.WöchentlichTag:
                    InitialDatum = FindDateForDayOfWeek();
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.Monatsschritte:
                    InitialDatum = _dtpBeginIntervall.Value;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.RegulärerZeitraumTag:
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.SpeziellerZeitraumTag:
                    InitialDatum = FindDateForDay();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void SetDateComboboxes()
        {
            switch((prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum)_abrechnungszeitraumBindingHelper.SelectedItem.Id)
            {
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.WöchentlichTag:
                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, the same order as the
                    // _cbWochentage items, so the enum value is the list index.
                    _cbWochentage.SelectedIndex = (int)InitialDatum.DayOfWeek;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.Monatsschritte:
                    _dtpBeginIntervall.Value = InitialDatum;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.RegulärerZeitraumTag:
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.SpeziellerZeitraumTag:
                    // Day 1 to 31 maps to index 0 to 30, matching the order of the "n. Tag des
                    // Monats" entries.
                    _cbTage.SelectedIndex = InitialDatum.Day - 1;
                    break;
                // Immer has no visible input, so nothing is set.
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.Immer:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private DateTime FindDateForDayOfWeek()
        {
            var wantedDayOfWeek = (DayOfWeek)_cbWochentage.SelectedIndex;

            // Walks forward from January 1 of the current year to the first date with the wanted
            // weekday. For example, if January 1 is a Wednesday and Friday is selected, two steps
            // give January 3.
            var date = new DateTime(DateTime.Now.Year, 1, 1);
            while(date.DayOfWeek != wantedDayOfWeek)
                date = date.AddDays(1);

            return date;
        }

        private DateTime FindDateForDay()
        {
            // Index 14 ("15. Tag des Monats") gives day 15, which is January 15 of the current
            // year. January has 31 days, so every entry makes a valid date.
            var day = _cbTage.SelectedIndex + 1;
            return new DateTime(DateTime.Now.Year, 1, day);
        }

        private void InitBindings()
        {
            _binder = new SimpleObjectBinder<IAbrechnungViewModel>(this, null);
            _binder.Bind(() => Datasource.Beschreibung, () => Beschreibung, _txtAbrechnungszeitraumInfo);
            // This control is passed as the bound control, so InitialDatum is bound through the
            // UserControl itself and not through a child control.
            _binder.Bind(() => Datasource.InitialDatum, () => InitialDatum, this);

            _abrechnungszeitraumBindingHelper = new ComboBoxBindingHelper<AbrechnungsZeitraumModel, int>(zeitraum => zeitraum?.Id ?? 0);
            // The interval combo box is bound here. The lambda reads the Name of the helper's
            // selected item.
            _abrechnungszeitraumBindingHelper.Bind(_cbAbrechnungszeitraum, () => _abrechnungszeitraumBindingHelper.SelectedItem.Name);
        }

        private void DatasourceOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }
        private void CbAbrechnungszeitraumOnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            var selItem = _abrechnungszeitraumBindingHelper.SelectedItem;
            // The model is updated before the inputs are touched. Setting an input in
            // SetDateComboboxes can fire InitialDateChanged, which then recomputes InitialDatum
            // from that input.
            Datasource.SelectedAbrechnungsZeitraumModel = selItem;
            SetComboboxVisibility(selItem);
            SetDateComboboxes();
        }


        private void SetComboboxVisibility(AbrechnungsZeitraumModel item)
        {
            // The designer places the weekday box, the day box and the date picker in the same
            // table cell. Exactly one of them is shown for each interval kind except Immer, which
            // hides them all together with the "Beginn Intervall:" label. An unknown Id throws.
            switch((prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum)item.Id)
            {
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.Immer:
                    _lblBeginIntervall.Visible = false;
                    _dtpBeginIntervall.Visible = false;
                    _cbTage.Visible = false;
                    _cbWochentage.Visible = false;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.WöchentlichTag:
                    _lblBeginIntervall.Visible = true;
                    _cbTage.Visible = false;
                    _dtpBeginIntervall.Visible = false;
                    _cbWochentage.Visible = true;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.Monatsschritte:
                    _lblBeginIntervall.Visible = true;
                    _cbTage.Visible = false;
                    _cbWochentage.Visible = false;
                    _dtpBeginIntervall.Visible = true;
                    break;
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.RegulärerZeitraumTag:
                case prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillereinstellungenBase.AbrechnungsZeitraum.SpeziellerZeitraumTag:
                    _lblBeginIntervall.Visible = true;
                    _cbTage.Visible = true;
                    _cbWochentage.Visible = false;
                    _dtpBeginIntervall.Visible = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
