/*
 * A WinForms panel that limits a list view's rows to a period on one date column. A combo box
 * picks the kind of period, and a date picker with back and forward buttons picks the period
 * itself; each choice becomes a SQL WHERE fragment. InitFilter must run first with the table and
 * column: it fills the combo box with one item per kind and attaches the change handler. Setting
 * ListView restores the saved combo index from tListViewExDateTimeFilter. Combo changes and
 * leaving the panel write the index and date back, and picker or combo changes reload the list
 * view.
 */
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace talteNor.cylatroListViewEx.Filter
{
    public class cylatroListViewExDateTimeFilter : Panel
    {
        /// <summary>
        /// InitFilter adds items in the order of values 0 to 4, so after InitFilter each value
        /// equals its item's index in the combo box.
        /// </summary>
        public enum ZeitraumModus
        {
            Alle = 0,
            Jahr,
            Monat,
            Tag,
            Letzte30Tage,
            /// <summary>Kein Zeitraum vorgewählt (die Lieferscheinliste); ohne Eintrag in der Auswahl. Die Zahl ist gewählt, sie wird nicht gespeichert (gespeichert wird der Index der Auswahl).</summary>
            None = -1
        }

        /// <summary>
        /// The names must match the string constants below, which the click and selection handlers
        /// compare against. None has no entry, so looking it up throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ZeitraumModus, string> mappingZeitraumModusAufName = new Dictionary<ZeitraumModus, string>()
        {
            { ZeitraumModus.Alle, "Alle" },
            {ZeitraumModus.Jahr, "Jahresfilter"},
            {ZeitraumModus.Monat, "Monatsfilter"},
            {ZeitraumModus.Tag, "Tagesfilter"},
            {ZeitraumModus.Letzte30Tage, "Letzte 30 Tage"}
        };

        private const ZeitraumModus standardZeitraumModus = ZeitraumModus.Letzte30Tage;

        /// <summary>
        /// Holds the stored row for this list view: the list view id, the picker date and the combo
        /// index.
        /// </summary>
        private readonly cylatroListViewexdatetimefilter oSetting = new cylatroListViewexdatetimefilter();
        private cylatroListViewExFilter oFilter;
        private cylatroListViewExFilterComboBox oComboBox = new cylatroListViewExFilterComboBox();
        private readonly DateTimePicker oDateTimePicker = new DateTimePicker();
        private readonly Button btnVor = new Button();
        private readonly Button btnZurueck = new Button();

        private string cTable;
        private string cField;
        private const string alle = "Alle";
        private const string jahresFilter = "Jahresfilter";
        private const string monatsFilter = "Monatsfilter";
        private const string tagesFilter = "Tagesfilter";
        private const string letzte30Tage = "Letzte 30 Tage";

        /// <summary>
        /// Set at the end of InitFilter. It blocks a second initialisation and guards
        /// AddComboBoxItem.
        /// </summary>
        private bool InitDone;

        /// <summary>
        /// Stays zero until ListView is set; loading and saving skip the database while it is not
        /// positive.
        /// </summary>
        private int nListViewID;

        private cylatroListViewEx oListView;

        /// <summary>
        /// Used when no combo item is selected or DateOnly is on. It starts as Alle (0) and changes
        /// only through DateFormat while DateOnly is true.
        /// </summary>
        private ZeitraumModus eMyDateFormat;
        private bool bDateOnly = false;

        private IContainer components = null;

        public cylatroListViewEx ListView
        {
            get { return oListView; }
            // A null value is ignored and keeps the previous list view. The saved index is applied
            // immediately, so the combo items must already exist from InitFilter.
            set
            {
                if (value != null)
                {
                    oListView = value;
                    nListViewID = oListView.ListViewID;
                    loadSettingsFromDB();
                }
            }
        }

        public cylatroListViewExFilter Filter
        {
            get { return oFilter; }
        }

        public cylatroListViewExFilterComboBox ComboBox
        {
            get { return oComboBox; }
            set { oComboBox = value; }
        }

        public string SQLWhere
        {
            get
            {
                // With Alle selected the result is an empty string.
                cylatroFilterComboBoxItem selected = (cylatroFilterComboBoxItem)oComboBox.SelectedItem;
                if (selected != null)
                {
                    return getSqlWhere(selected.Name);
                }
                else
                {
                    return getSqlWhere(eMyDateFormat);
                }
            }
        }

        public ZeitraumModus DateFormat
        {
            get { return eMyDateFormat; }
            // Ignored unless DateOnly is true, so DateOnly must be set first. Selecting the
            // matching item also runs the combo change handler once InitFilter has attached it.
            set
            {
                if (bDateOnly)
                {
                    eMyDateFormat = value;
                    selectComboBoxItem(eMyDateFormat);
                }
            }
        }

        public bool DateOnly
        {
            get { return bDateOnly; }
            // ChangeMode runs on every assignment, even when the value stays the same.
            set
            {
                bDateOnly = value;
                ChangeMode();
            }
        }

        public DateTime ValueSelected
        {
            get { return oDateTimePicker.Value; }
            set { oDateTimePicker.Value = value; }
        }

        public cylatroListViewExDateTimeFilter()
        {
            InitializeComponent();
            InitControls();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Moves the picker one unit forward. The selected item's name decides the unit, unless
        /// DateOnly is on or nothing is selected; then eMyDateFormat decides. Alle and the
        /// last-30-days mode do nothing. The new value fires oDateTimePicker_ValueChanged, which
        /// rebuilds the fragment and reloads the list. AddMonths clamps the day, so January 31 plus
        /// one month gives the last day of February.
        /// </summary>
        private void btnVor_Click(object sender, EventArgs e)
        {
            cylatroFilterComboBoxItem selected = (cylatroFilterComboBoxItem)oComboBox.SelectedItem;

            if ((selected != null) && (bDateOnly == false))
            {
                switch (selected.Name)
                {
                    case jahresFilter:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddYears(1);
                        break;
                    case monatsFilter:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddMonths(1);
                        break;
                    case tagesFilter:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddDays(1);
                        break;
                }
            }
            else
            {
                switch (eMyDateFormat)
                {
                    case ZeitraumModus.Jahr:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddYears(1);
                        break;
                    case ZeitraumModus.Monat:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddMonths(1);
                        break;
                    case ZeitraumModus.Tag:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddDays(1);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors btnVor_Click with negative steps. For example, the day mode moves the first of a
        /// month back to the last day of the previous month.
        /// </summary>
        private void btnZurueck_Click(object sender, EventArgs e)
        {
            cylatroFilterComboBoxItem selected = (cylatroFilterComboBoxItem)oComboBox.SelectedItem;

            if ((selected != null) && (bDateOnly == false))
            {
                switch (selected.Name)
                {
                    case jahresFilter:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddYears(-1);
                        break;
                    case monatsFilter:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddMonths(-1);
                        break;
                    case tagesFilter:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddDays(-1);
                        break;
                }
            }
            else
            {
                switch (eMyDateFormat)
                {
                    case ZeitraumModus.Jahr:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddYears(-1);
                        break;
                    case ZeitraumModus.Monat:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddMonths(-1);
                        break;
                    case ZeitraumModus.Tag:
                        oDateTimePicker.Value = oDateTimePicker.Value.AddDays(-1);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the selected item's stored WHERE fragment with one built from the new date, so
        /// the item's condition follows the picker. It then scrolls to the first row if there is
        /// one and reloads the list.
        /// </summary>
        private void oDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            cylatroFilterComboBoxItem selected = (cylatroFilterComboBoxItem)oComboBox.SelectedItem;
            if (selected != null)
            {
                selected.ResetSQLWhere(getSqlWhere(selected.Name));
            }

            if (oListView != null)
            {
                if (oListView.VirtualListSize > 0)
                {
                    oListView.EnsureVisible(0);
                }
                oListView.refreshData(false);
            }
        }

        private void oComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            cylatroFilterComboBoxItem selected = (cylatroFilterComboBoxItem)oComboBox.SelectedItem;

            // Only the three period kinds enable the picker and arrows. Any other item disables
            // them and resets the picker to the current time.
            if (new[] { jahresFilter, monatsFilter, tagesFilter }.Contains(selected.Name))
            {
                btnVor.Enabled = btnZurueck.Enabled = oDateTimePicker.Enabled = true;
                oDateTimePicker.Format = DateTimePickerFormat.Custom;
                var customFormat = "";

                switch (selected.Name)
                {
                    case jahresFilter:
                        customFormat = "yyyy";
                        break;

                    case monatsFilter:
                        customFormat = "MM.yyyy";
                        break;

                    case tagesFilter:
                        customFormat = "dd.MM.yyyy";
                        break;
                }
                // The display format matches the unit that the arrows step, for example two-digit
                // month and four-digit year for the month mode.
                oDateTimePicker.CustomFormat = customFormat;
            }
            else
            {
                oDateTimePicker.Enabled = btnVor.Enabled = btnZurueck.Enabled = false;
                oDateTimePicker.Format = DateTimePickerFormat.Short;
                // Assigning the date fires oDateTimePicker_ValueChanged when the value differs,
                // and that handler also reloads the list.
                oDateTimePicker.Value = DateTime.Now;
            }

            if (oListView != null)
            {
                if (oListView.VirtualListSize > 0)
                {
                    oListView.EnsureVisible(0);
                }
                oListView.refreshData(false);
            }

            // Every selection change is stored, together with the current picker date.
            insertSettingsInDB();
        }

        /// <summary>
        /// Saves when focus leaves the panel, so a date moved with the arrows is stored even
        /// without a combo change.
        /// </summary>
        private void cylatroListViewExDateTimeFilter_Leave(object sender, EventArgs e)
        {
            insertSettingsInDB();
        }

        /// <summary>
        /// Lays out two rows: back arrow, picker and forward arrow on top, and the combo box below.
        /// The anchors let the picker and combo box stretch with the panel width, which ranges from
        /// 170 to 900 pixels.
        /// </summary>
        private void InitControls()
        {
            Size = new Size(170, 60);

            MaximumSize = new Size(900, 60);
            MinimumSize = new Size(170, 60);
            Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(oComboBox);
            Controls.Add(oDateTimePicker);
            Controls.Add(btnVor);
            Controls.Add(btnZurueck);

            btnZurueck.Size = new Size(23, 23);
            btnZurueck.Location = new Point(5, 3);
            btnZurueck.Text = "<";
            btnZurueck.Click += new EventHandler(btnZurueck_Click);
            btnZurueck.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            btnVor.Size = new Size(23, 23);
            btnVor.Location = new Point(141, 3);
            btnVor.Text = ">";
            btnVor.Click += new EventHandler(btnVor_Click);
            btnVor.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            oDateTimePicker.Size = new Size(101, 20);
            oDateTimePicker.Location = new Point(34, 5);
            oDateTimePicker.Format = DateTimePickerFormat.Short;
            oDateTimePicker.Value = DateTime.Now;
            oDateTimePicker.ValueChanged += new EventHandler(oDateTimePicker_ValueChanged);
            oDateTimePicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            oComboBox.Size = new Size(159, 23);
            oComboBox.Location = new Point(5, 32);
            oComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// With DateOnly on, the panel shrinks to one 30-pixel row, which leaves the combo box at y
        /// 32 outside the visible area. The combo box is set to index 2, which is the month item
        /// after InitFilter. Turning DateOnly off restores the fixed 170×60 size and calls
        /// InitFilter, which returns at once if it already ran or if table and field are unset. In
        /// both branches the bounds are set in an order that keeps MinimumSize at or below
        /// MaximumSize at every step.
        /// </summary>
        private void ChangeMode()
        {
            if (bDateOnly)
            {
                if (oComboBox.Items.Count > 2)
                {
                    oComboBox.SelectedIndex = 2;
                }

                if (!Controls.Contains(oComboBox))
                {
                    Controls.Add(oComboBox);
                }

                MinimumSize = new Size(170, 30);
                MaximumSize = new Size(900, 30);
                Size = new Size(170, 30);
            }
            else
            {
                MaximumSize = new Size(170, 60);
                Size = new Size(170, 60);
                MinimumSize = new Size(170, 60);

                oComboBox.Size = new Size(159, 23);
                oComboBox.Location = new Point(5, 32);

                InitFilter(cTable, cField);

                if (!Controls.Contains(oComboBox))
                {
                    Controls.Add(oComboBox);
                }
            }
        }

        /// <summary>
        /// Added items come after the five built-in ones, so the built-in indices stay 0 to 4.
        /// InitFilter must come first because it clears the combo box.
        /// </summary>
        public void AddComboBoxItem(cylatroFilterComboBoxItem oItem)
        {
            if (!InitDone)
            {
                throw new cylatroListViewExConfigurationException("'InitFilter' noch nicht ausgeführt");
            }
            oComboBox.Items.Add(oItem);
        }

        /// <summary>
        /// Removes every item except "Alle" and the period items, so the built-in items keep their
        /// indices.
        /// </summary>
        public void ClearComboBoxItems()
        {
            // ToList takes a copy, so the loop below does not remove from the collection it is
            // enumerating.
            var defaultItems = oComboBox.Items.Cast<cylatroFilterComboBoxItem>().Where(oItem => oItem.Name != alle && oItem.Name != jahresFilter && oItem.Name != monatsFilter && oItem.Name != tagesFilter && oItem.Name != letzte30Tage).ToList();

            foreach (var oItem in defaultItems)
            {
                oComboBox.Items.Remove(oItem);
            }
        }

        public void InitFilter(string cTable, string cField)
        {
            // Calls with an empty table or field leave InitDone false, so a later call can still
            // initialise.
            if (InitDone || string.IsNullOrEmpty(cTable) || string.IsNullOrEmpty(cField))
            {
                return;
            }

            this.cTable = cTable;
            this.cField = cField;

            oComboBox.Items.Clear();
            foreach (ZeitraumModus zeitraumModus in Enum.GetValues(typeof(ZeitraumModus)))
            {
                if (zeitraumModus == ZeitraumModus.None)
                    continue;
                cylatroFilterComboBoxItem comboboxItem = new cylatroFilterComboBoxItem(mappingZeitraumModusAufName[zeitraumModus], (int)zeitraumModus);
                if (zeitraumModus != ZeitraumModus.Alle)
                {
                    // Each item except Alle starts with a fragment for the picker's current date;
                    // oDateTimePicker_ValueChanged later replaces it.
                    comboboxItem.AddSQLWhere(getSqlWhere(zeitraumModus));
                }

                oComboBox.Items.Add(comboboxItem);
            }

            // The handler is attached only after this selection, so the first selection neither
            // reloads the list nor saves.
            oComboBox.SelectedIndex = 0;
            btnVor.Enabled = btnZurueck.Enabled = oDateTimePicker.Enabled = false;

            oFilter = new cylatroListViewExFilter("cylatroListViewExDateTimeFilter", this);

            oComboBox.SelectedIndexChanged += new EventHandler(oComboBox_SelectedIndexChanged);

            if (bDateOnly)
            {
                // This selection already fires the newly attached handler.
                selectComboBoxItem(eMyDateFormat);
            }

            InitDone = true;
        }

        /// <summary>
        /// Selects the first item whose name matches. If no item matches, the selection stays
        /// unchanged. Passing None throws because None has no name entry.
        /// </summary>
        public void selectComboBoxItem(ZeitraumModus zeitraumModus)
        {
            foreach (cylatroFilterComboBoxItem item in oComboBox.Items)
            {
                if (item.Name == mappingZeitraumModusAufName[zeitraumModus])
                {
                    oComboBox.SelectedIndex = oComboBox.Items.IndexOf(item);
                    break;
                }
            }
        }

        private void loadSettingsFromDB()
        {
            if (nListViewID > 0)
            {
                // Only the saved combo index is restored; the picker is set to the current time
                // further down, whatever date was stored.
                oSetting.fillFromDB(
                    $@"
SELECT *
FROM tListViewExDateTimeFilter
WHERE nListViewID = {nListViewID}",
                    true);

                if (oSetting.FilledFromDB)
                {
                    // The stored index is applied as it is, so it relies on the combo box having
                    // the same item order as when it was saved.
                    oComboBox.SelectedIndex = oSetting.nSelectedIndex;
                }
                else
                {
                    selectComboBoxItem(ZeitraumModus.Letzte30Tage);
                }

                // If the value changes, oDateTimePicker_ValueChanged reloads the list with the
                // restored selection.
                oDateTimePicker.Value = DateTime.Now;
            }
        }

        private void insertSettingsInDB()
        {
            if (nListViewID > 0)
            {
                oSetting.nListViewID = nListViewID;
                oSetting.dValue = oDateTimePicker.Value;
                oSetting.nSelectedIndex = oComboBox.SelectedIndex;
                // A SqlException from saving is caught and not rethrown; other exception types
                // propagate to the caller.
                try
                {
                    oSetting.saveInDB();
                }
                catch (SqlException ex)
                {
                    var nOriginalErrorNumber = ex.Number;
                }
            }
        }

        /// <summary>
        /// Builds the condition on cTable.cField from the picker's date. For example, table T,
        /// field D and a picker at year 2024, month 3 in month mode give "YEAR(T.D) = 2024 AND
        /// MONTH(T.D) = 3". The last-30-days mode ignores the picker and uses the server clock,
        /// from midnight 30 days before today up to now.
        /// </summary>
        private string getSqlWhere(ZeitraumModus zeitraumModus)
        {
            string feld = cTable + "." + cField;
            string jahr = "YEAR(" + feld + ") = " + oDateTimePicker.Value.Year;
            string monat = "MONTH(" + feld + ") = " + oDateTimePicker.Value.Month;
            string tag = "DAY(" + feld + ") = " + oDateTimePicker.Value.Day;

            switch (zeitraumModus)
            {
                case ZeitraumModus.Jahr:
                    return jahr;
                case ZeitraumModus.Monat:
                    return $"{jahr} AND {monat}";
                case ZeitraumModus.Tag:
                    return $"{jahr} AND {monat} AND {tag}";
                case ZeitraumModus.Letzte30Tage:
                    return $"{feld} <= GETDATE() AND {feld} >= DATEADD(Day, DATEDIFF(Day, 0, GETDATE()) - 30, 0)";
                case ZeitraumModus.Alle:
                    return "";
                default:
                    // None and any undefined value end here.
                    throw new NotImplementedException("Unbekanntes Filter-Datumsformat");
            }
        }

        private string getSqlWhere(string nameZeitraumModus)
        {
            // The name must be one of the mapping's values for getKey to resolve a mode.
            return getSqlWhere(mappingZeitraumModusAufName.getKey(nameZeitraumModus));
        }

        public void reset()
        {
            // If the index changes, the change handler reloads the list and saves the setting.
            selectComboBoxItem(ZeitraumModus.Letzte30Tage);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires only the Leave handler; the child controls are built in InitControls.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Leave += new EventHandler(cylatroListViewExDateTimeFilter_Leave);
            ResumeLayout(false);
        }
    }
}
