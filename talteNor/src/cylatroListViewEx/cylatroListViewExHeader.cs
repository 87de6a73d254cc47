using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using mellaRel.StructsAndEnums;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Describes one grid column: its SQL expression with member and table, sort and group clauses,
    /// width, rounding, edit control and per-value images or controls.
    /// </summary>
    public class cylatroListViewExHeader
    {
        public enum cylatroListViewExHeaderSelect
        {
            None,
            ComboBox,
            cylatroComboBoxAmazon,
            TextBox,
            CheckBox,
            DateTimePicker,
            TextBoxExtended,
            NumericUpDown,
            cylatroListViewExUserEingabeComboBox,
            TextBoxNoMove,
            cylatroListViewExCheckBox,
            /// <summary>A whole number typed in the text box.</summary>
            IntNumberEdit,
            /// <summary>A text edited in place in the text box.</summary>
            cylatroStringEditMode = TextBox,
            /// <summary>A column that is shown but not edited.</summary>
            ReadOnly = None,
            /// <summary>A value edited as text in the text box.</summary>
            Text = TextBox,
            /// <summary>A decimal number typed in the text box (the drop shipping dialog's quantities).</summary>
            Decimal = TextBox,
            /// <summary>A value typed in the text box the column selects for its cell.</summary>
            SelectControl = TextBox,
            /// <summary>A free text typed in the text box.</summary>
            FreitextEingabe = TextBox,
            /// <summary>A value edited in the text box.</summary>
            editTextBox = TextBox,
            /// <summary>A value edited in the text box (the image management's shop number).</summary>
            AlwaysActiveEdit = TextBox,
            /// <summary>A value chosen in the combo box.</summary>
            editComboBox = ComboBox,
            /// <summary>A text edited in place in the text box.</summary>
            TextString = TextBox,
            /// <summary>A text of several lines edited in the extended text box.</summary>
            TextStringMultiLine = TextBoxExtended,
            /// <summary>A date edited in the date picker.</summary>
            TextDateString = DateTimePicker,
            /// <summary>A value typed as text in the text box (numbers checked by the column's type).</summary>
            Alphanumeric = TextBox,
            /// <summary>A value typed in the text box (the delivery note window's name).</summary>
            Tastatureingabe = TextBox,
            /// <summary>A date chosen in the date picker (the delivery note window's name).</summary>
            Kalenderansicht = DateTimePicker,
            /// <summary>A column that shows an image and is not edited (the delivery note window's name).</summary>
            Bildanzeige = None,
            /// <summary>A date edited in the date picker (the shipping dialog's name).</summary>
            Date = DateTimePicker,
            /// <summary>A value edited in the text box (the shipping dialog's name).</summary>
            Editbox = TextBox,
            /// <summary>A number edited in the numeric box (the shipping dialog's name).</summary>
            Numeric = NumericUpDown,
            /// <summary>A value chosen in the combo box (the shipping dialog's name).</summary>
            Combobox = ComboBox,
            /// <summary>A column that shows its data and is not edited (the delivery process's name).</summary>
            Data = None,
            /// <summary>A value edited in the text box (the delivery process's position dialogs, with <see cref="cylatroHeaderVisible"/>).</summary>
            cylatroEditControl = TextBox,
            /// <summary>A column that is shown (the delivery process's position dialogs, with <see cref="cylatroEditControl"/>).</summary>
            cylatroHeaderVisible = None,
            /// <summary>A value edited in the text box (the single delivery control's delivery quantity).</summary>
            IsNotNullOrDbNull = TextBox,
            /// <summary>A value chosen in the combo box of the current row (the single delivery control's warehouse).</summary>
            CurrentRow = ComboBox
        }

        public enum DateTimeFormat
        {
            None,
            Date,
            DateAndTime,
            /// <summary>The date with the short time, as <see cref="DateAndTime"/> shows it.</summary>
            FullDateShortTimeFormat = DateAndTime,
            /// <summary>The date with the time, as <see cref="DateAndTime"/> shows it (the eBay answer dialog's name).</summary>
            DateTime = DateAndTime,
            /// <summary>The date with hours and minutes, as <see cref="DateAndTime"/> shows it.</summary>
            dateAndTimeMinuteWithHourSeparator = DateAndTime,
            /// <summary>The date, as <see cref="Date"/> shows it (the shipping dialog's name).</summary>
            ddMMyyyy = Date,
            /// <summary>The date with the time to the second (the pick lists' orders list).</summary>
            dd_MM_yyy_HH_mm_ss = DateAndTime + 1
        }

        public enum NumberValidation  { None, ZahlGroesserGleich, ZahlGroesser, ZahlKleinerGleich, ZahlKleiner, ZahlNotSet,
            /// <summary>A number with two decimals: the column's SQL type checks it, with no bound.</summary>
            Decimal2 = None }

        /// <summary>
        /// Headers are equal when their HeaderIDs match. A null x paired with a non-null y gives
        /// false, but a non-null x paired with a null y throws on y.HeaderID.
        /// </summary>
        public class HeaderIdEqualityComparer : IEqualityComparer<cylatroListViewExHeader>
        {
            public bool Equals(cylatroListViewExHeader x, cylatroListViewExHeader y)
            {
                return ReferenceEquals(x, y) || (x != null && x.HeaderID == y.HeaderID);
            }

            public int GetHashCode(cylatroListViewExHeader obj)
            {
                if (obj != null) return obj.HeaderID.GetHashCode();
                else return 0;
            }
        }

        public static IEqualityComparer<cylatroListViewExHeader> DefaultEqualityComparer = new HeaderIdEqualityComparer();

        /// <summary>
        /// Set to -1 by the constructor.
        /// </summary>
        public int InitialSort { get; internal set; }

        private int nHeaderID;
        private int nSort;
        /// <summary>
        /// Column width, 100 unless set otherwise.
        /// </summary>
        private int nSize = 100;
        private Boolean bSortable = true;
        private Boolean sqlAggregation = false;
        private string cName = "cylatroListViewHeaderEx";
        private string cSQL = "";
        private string cMember = "";
        private string cTable = "";
        private Boolean bStdVisible = true;
        private OrderBy nOrderBy = OrderBy.SortierungNone;
        private OrderBy nStdOrderBy = OrderBy.SortierungNone;
        private Boolean bRemoveable = true;
        private cylatroListViewExHeaderValueMapping oListViewHeaderValueMapping = new cylatroListViewExHeaderValueMapping();
        private RoundHeader sRoundHeader = new RoundHeader();
        private cylatroListViewExHeaderControlMappings oControlMappings = new cylatroListViewExHeaderControlMappings();
        private cylatroListViewExFilterComboBox cmbFilterEdit;
        private cylatroComboBoxAmazon cmbEdit = new cylatroComboBoxAmazon();
        private ComboBoxDataSet.ComboBoxSelect cbEditNeuSelect = default(ComboBoxDataSet.ComboBoxSelect);
        private cylatroComboBoxAmazon.cylatroComboBoxSelect cbEditSelect = cylatroComboBoxAmazon.cylatroComboBoxSelect.disabled;

        private TextBox tbEdit = new TextBox();
        private CheckBox cbEdit = new CheckBox();
        private NumericUpDown nudEdit = new NumericUpDown();
        private DateTimePicker dtpEdit = new DateTimePicker();
        private cylatroListViewExHeaderSelect cylatroEditMode = cylatroListViewExHeaderSelect.None;
        private Boolean bTausenderTrennzeichen = false;
        private SqlDbType oSqlDbType = SqlDbType.NText;
        private Boolean bClickable = true;
        private DateTimeFormat oDateTimeFormat = DateTimeFormat.None;
        private NumberValidation myValidation = NumberValidation.None;
        private int nNumberValidation = 0;
        private Image oImage;
        private ImageLayout oImageLayout = ImageLayout.Zoom;
        private cylatroListViewExUserEingabeComboBox oUserEingabe = new cylatroListViewExUserEingabeComboBox();

        internal int kBenutzerAdmin = 0;

        private String cSQLGroupBy = null;

        internal String cOriginalName = "";
        internal String cCustomName = "";

        /// <summary>
        /// -9999 marks the write-back check as off. A real limit of exactly -9999 also counts as
        /// off.
        /// </summary>
        internal double dWriteBackMinValue = -9999;
        internal double dWriteBackMaxValue = -9999;

        internal Boolean WriteBackCheckActivated { get { return (dWriteBackMaxValue != -9999) && (dWriteBackMinValue != -9999); } }

        internal OrderBy orderBy
        {
            get { return nOrderBy; }
            set { nOrderBy = value; }
        }

        /// <summary>
        /// Derived once and cached. Setting SQL clears the cached value. It
        /// is empty for aggregated columns and for expressions starting with a quoted literal.
        /// </summary>
        public String SQLGroupBy
        {
            get
            {
                if (cSQLGroupBy != null)
                {
                    return cSQLGroupBy;
                }

                if (this.sqlAggregation || this.cSQL.StartsWith("''"))
                {
                    cSQLGroupBy = "";
                    return cSQLGroupBy;
                }

                cSQLGroupBy = "";

                if (this.cSQL.ToUpper().Contains(" AS "))
                {
                    // CASE without aggregates: each WHEN, ELSE, ROUND or AVG line is split into
                    // words, and every dotted word that is not a number, a quoted literal or
                    // already listed is added. For example "WHEN t.a > 0 THEN t.b" gives "t.a,
                    // t.b".
                    if (this.cSQL.ToUpper().Contains("CASE") && !this.cSQL.ToUpper().Contains("AVG(") 
                        && !this.cSQL.ToUpper().Contains("COUNT(") && !this.cSQL.ToUpper().Contains("MAX(") 
                        && !this.cSQL.ToUpper().Contains("MIN(") && !this.cSQL.ToUpper().Contains("SUM("))
                    {
                        // The split breaks at any line ending and before each WHEN or ELSE, so
                        // every branch is looked at on its own.
                        string[] zeilen = System.Text.RegularExpressions.Regex.Split(cSQL, @"\r\n|\n|\r|(?=\bWHEN\b)|(?=\bELSE\b)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        string[] zeile = null;
                        double dblTemp = 0;

                        String cSQLTemp = null;
                        foreach (String zeil in zeilen)
                        {
                            cSQLTemp = zeil.Trim();
                            // Operators and commas become spaces so that column references stand
                            // as separate words.
                            cSQLTemp = cSQLTemp.Replace("(", " ");
                            cSQLTemp = cSQLTemp.Replace(")", " ");
                            cSQLTemp = cSQLTemp.Replace("=", " ");
                            cSQLTemp = cSQLTemp.Replace("+", " ");
                            cSQLTemp = cSQLTemp.Replace("-", " ");
                            cSQLTemp = cSQLTemp.Replace("/", " ");
                            cSQLTemp = cSQLTemp.Replace("*", " ");
                            cSQLTemp = cSQLTemp.Replace(">", " ");
                            cSQLTemp = cSQLTemp.Replace("<", " ");
                            cSQLTemp = cSQLTemp.Replace(",", " ");
                            if (cSQLTemp.ToUpper().StartsWith("WHEN ") || cSQLTemp.ToUpper().StartsWith("ELSE ") || cSQLTemp.ToUpper().StartsWith("ROUND ") || cSQLTemp.ToUpper().StartsWith("AVG "))
                            {
                                zeile = System.Text.RegularExpressions.Regex.Split(cSQLTemp, " ");
                                foreach (String wert in zeile)
                                {
                                    // A word starting with "0." is skipped as a decimal constant.
                                    // A column already in the list is matched as a whole entry.
                                    if (wert.Contains(".") && !wert.StartsWith("0.") && !double.TryParse(wert, out dblTemp) && !GroupByEnthaelt(cSQLGroupBy, wert) && !wert.StartsWith("'"))
                                    {
                                        if (String.IsNullOrEmpty(cSQLGroupBy))
                                        {
                                            cSQLGroupBy += wert;
                                        }
                                        else
                                        {
                                            cSQLGroupBy += ", " + wert;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Enthält den Cast bzw. CASE, Aggregats (Sum|Avg)-Funktionen etc, dann ist hier ''nichts'' zu behandeln.
                    else if (this.cSQL.ToUpper().Contains("CASE") || this.cSQL.ToUpper().Contains("AVG(")
                        || this.cSQL.ToUpper().Contains("COUNT(") || this.cSQL.ToUpper().Contains("MAX(")
                        || this.cSQL.ToUpper().Contains("MIN(") || this.cSQL.ToUpper().Contains("SUM("))
                    {
                        cSQLGroupBy = "";
                    }
                    else if (this.cSQL.ToUpper().StartsWith("ROUND("))
                    {
                        // ROUND(...) AS alias: every dotted non-numeric token goes into the list,
                        // e.g. "ROUND(t.x, 2) AS y" gives "t.x".
                        String cSQLTemp = this.cSQL.Replace("(", " ");
                        cSQLTemp = cSQLTemp.Replace(")", " ");
                        string[] zeile = System.Text.RegularExpressions.Regex.Split(cSQLTemp, " ");
                        double dblTemp = 0;
                        foreach (String wert in zeile)
                        {
                            if (wert.Contains(".") && !double.TryParse(wert, out dblTemp) && !GroupByEnthaelt(cSQLGroupBy, wert))
                            {
                                if (String.IsNullOrEmpty(cSQLGroupBy))
                                {
                                    cSQLGroupBy += wert;
                                }
                                else
                                {
                                    cSQLGroupBy += ", " + wert;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain "expr AS alias" groups by the text before the last " as ", e.g.
                        // "t.a AS b" gives "t.a".
                        cSQLGroupBy = cSQL.Substring(0, cSQL.ToLower().LastIndexOf(" as "));
                    }
                }
                else
                {
                    // Without an alias, the expression itself is the group clause.
                    cSQLGroupBy = cSQL;
                }

                return cSQLGroupBy;
            }
        }

        private static bool GroupByEnthaelt(String cListe, String wert)
        {
            return Array.IndexOf(cListe.Split(new[] { ", " }, StringSplitOptions.None), wert) >= 0;
        }

        /// <summary>
        /// Inner ORDER BY uses the alias when there is one, otherwise the whole expression.
        /// Length-based orders sort by len() first and then by the value. This is empty when
        /// unsorted or not clickable.
        /// </summary>
        internal String SQLOrderBy
        {
            get
            {
                if (this.orderBy == OrderBy.SortierungNone || !this.Clickable)
                {
                    return "";
                }

                String cOrderBy = this.cSQL;

                if (this.cSQL.ToUpper().Contains(" AS "))
                {
                    cOrderBy = this.cSQL.Substring(this.cSQL.ToLower().LastIndexOf(" as ") + 4);
                }

                switch (this.orderBy)
                {
                    case OrderBy.SortierungLaengeAufsteigend:
                        cOrderBy = String.Format("len({0}) ASC, {0} ASC", cOrderBy);
                        break;
                    case OrderBy.SortierungLaengeAbsteigend:
                        cOrderBy = String.Format("len({0}) DESC, {0} DESC", cOrderBy);
                        break;
                    case OrderBy.SortierungAufsteigend:
                        cOrderBy += " ASC";
                        break;
                    case OrderBy.SortierungAbsteigend:
                        cOrderBy += " DESC";
                        break;
                }

                return cOrderBy;
            }
        }

        /// <summary>
        /// Outer ORDER BY, used after the inner select. Ascending and length-ascending orders end
        /// up as ASC here, all others as DESC.
        /// </summary>
        internal String SQLOuterOrderBy
        {
            get
            {
                if (this.orderBy == OrderBy.SortierungNone || !this.Clickable)
                {
                    return "";
                }

                String cOrderBy = "";

                // If we're using an aggregate function like SUM, we need an order by clause like "order by mySum"
                if (this.sqlAggregation == true)
                {
                    // Expects " as " in the SQL. Without one, LastIndexOf gives -1 and the text
                    // from index 3 onward is taken.
                    cOrderBy = this.cSQL.Substring(cSQL.ToLower().LastIndexOf(" as ") + 4);
                }
                else
                {
                    // I'll just hope, that a sql-column starts with "table." for now;-)
                    if (this.cSQL.IndexOf('.') > -1)
                    {
                        // Takes everything after the first dot, e.g. "t.col" gives "col".
                        cOrderBy = this.cSQL.Substring(this.cSQL.IndexOf('.') + 1, this.cSQL.Length - this.cSQL.IndexOf('.') - 1);
                    }
                    else
                    {
                        cOrderBy = this.cSQL;
                    }
                }

                if (this.orderBy == OrderBy.SortierungAufsteigend || this.orderBy == OrderBy.SortierungLaengeAufsteigend)
                    cOrderBy += " ASC";
                else
                    cOrderBy += " DESC";

                return cOrderBy;
            }
        }

        //Für das ComboBox-Dialogfeld
        public event EventHandler<InitializeFilterComboBoxEventArgs> InitializeFilterComboBox;

        private void OnInitializeFilterComboBox(cylatroListViewExFilterComboBox editControl)
        {
            var evt = InitializeFilterComboBox;
            if (evt != null) evt(this, new InitializeFilterComboBoxEventArgs(editControl));
        }

        public Image Image
        {
            get { return oImage; }
            set { this.oImage = value; }
        }

        public ImageLayout ImageLayout
        {
            get { return oImageLayout; }
            set { this.oImageLayout = value; }
        }

        public Boolean ControlMappingActive
        {
            get { return oControlMappings.Active; }
        }

        public DateTimeFormat DateFormat
        {
            get { return oDateTimeFormat; }
            set { oDateTimeFormat = value; }
        }

        public cylatroComboBoxAmazon.cylatroComboBoxSelect Select
        {
            get { return this.cbEditSelect; }
            // Reinitialises the combo box and selects its first entry, so the combo must hold at
            // least one item after init, or setting SelectedIndex to 0 throws.
            set { this.cbEditSelect = value; this.cmbEdit.init(this.cbEditSelect);this.cmbEdit.SelectedIndex = 0;}
        }

        public NumberValidation ValidateNumber
        {
            get { return this.myValidation; }
            set { myValidation = value; }
        }

        public int ValidationNumber
        {
            get { return this.nNumberValidation; }
            set { nNumberValidation = value; }
        }

        public ComboBoxDataSet.ComboBoxSelect ComboBoxSelect
        {
            get { return this.cbEditNeuSelect; }
            set { this.cbEditNeuSelect = value; }
        }

        public Boolean Clickable
        {
            get { return this.bClickable; }
            set { this.bClickable = value; }
        }

        /// <summary>
        /// Der Typ der Werte dieser Spalte, wie ihn der Aufrufer angibt (z. B. typeof(double)).
        /// </summary>
        public Type PropertyType { get; set; }

        public SqlDbType SQLDbType
        {
            get { return oSqlDbType; }
            set { oSqlDbType = value; }
        }

        public Boolean TausenderTrennzeichen
        {
            get { return this.bTausenderTrennzeichen; }
            set 
            { 
                this.bTausenderTrennzeichen = value; 
                // Turning on thousands separators also turns on rounding. Turning them off leaves
                // rounding as it is.
                if (this.bTausenderTrennzeichen == true)
                {
                    this.sRoundHeader.Round = true;
                }
            }
        }

        /// <summary>
        /// The getter has side effects. Date pickers and user-input combo boxes are recreated on
        /// every call, the latter reloading its items. The shared combo box keeps the items that
        /// Select loaded and is set back to its first one, and the filter combo box is recreated
        /// each time unless a handler is attached to InitializeFilterComboBox.
        /// </summary>
        public Control EditControl
        {
            get
            {
                switch (this.cylatroEditMode)
                {
                    case cylatroListViewExHeaderSelect.ComboBox:
                        if (this.InitializeFilterComboBox != null)
                        {
                            // Das Control darf nur EINMAL erzeugt werden!
                            if (this.cmbFilterEdit == null)
                            {
                                this.cmbFilterEdit = new cylatroListViewExFilterComboBox();
                                // Init runs only when a selection other than the default was
                                // configured.
                                if (this.cbEditNeuSelect != default(ComboBoxDataSet.ComboBoxSelect))
                                {
                                    this.cmbFilterEdit.Init(this.cbEditNeuSelect);
                                }
                                OnInitializeFilterComboBox(cmbFilterEdit);
                            }
                        }
                        else
                        {
                            this.cmbFilterEdit = new cylatroListViewExFilterComboBox();
                            if (this.cbEditNeuSelect != default(ComboBoxDataSet.ComboBoxSelect))
                            {
                                this.cmbFilterEdit.Init(this.cbEditNeuSelect);
                            }
                        }
                       return this.cmbFilterEdit; 
                    case cylatroListViewExHeaderSelect.cylatroComboBoxAmazon:
                        if (this.cmbEdit.Items.Count > 0)
                        {
                            this.cmbEdit.SelectedIndex = 0;
                        }
                        return this.cmbEdit;
                    case cylatroListViewExHeaderSelect.CheckBox:
                        return this.cbEdit;
                    case cylatroListViewExHeaderSelect.TextBox:
                        return this.tbEdit;
                    case cylatroListViewExHeaderSelect.DateTimePicker:
                        this.dtpEdit = new DateTimePicker();
                        return this.dtpEdit;
                    case cylatroListViewExHeaderSelect.TextBoxExtended:
                    case cylatroListViewExHeaderSelect.IntNumberEdit:
                        return this.tbEdit;
                    case cylatroListViewExHeaderSelect.NumericUpDown:
                        return this.nudEdit;
                    case cylatroListViewExHeaderSelect.cylatroListViewExUserEingabeComboBox:
                        this.oUserEingabe = new cylatroListViewExUserEingabeComboBox(this.cTable, this.cMember);
                        this.oUserEingabe.LoadItems();
                        return this.oUserEingabe;
                    default: return null;
                }
            }
        }

        public cylatroListViewExHeaderSelect EditMode
        {
            get { return this.cylatroEditMode; }
            set { this.cylatroEditMode = value;}
        }

        public Boolean Editable
        {
            get { return this.cylatroEditMode != cylatroListViewExHeaderSelect.None; }
        }

        public Boolean RoundHeader
        {
            get { return this.sRoundHeader.Round; }
            set { this.sRoundHeader.Round = value; }
        }

        public int RoundAnzahlStellen
        {
            get { return this.sRoundHeader.AnzahlStellen; }
            set { this.sRoundHeader.AnzahlStellen = value; }
        }

        public Boolean SqlAggregation
        {
            get { return this.sqlAggregation; }
            set { this.sqlAggregation = value; }
        }

        public int HeaderID
        {
            get { return this.nHeaderID; }
            set { this.nHeaderID = value; }
        }

        public int Size
        {
            get { return this.nSize; }
            set { this.nSize = value; }
        }

        public int Sort
        {
            get { return this.nSort; }
            set { this.nSort = value; }
        }

        public Boolean Sortable
        {
            get { return this.bSortable; }
            set { this.bSortable = value; }
        }

        public String Name
        {
            get { return this.cName; }
            set { this.cName = value; }
        }

        public String Table
        {
            get { return this.cTable; }
            set { this.cTable = value; }
        }

        public String Member
        {
            get { return this.cMember; }
            // A null value throws here because of Trim.
            set { this.cMember = value.Trim(); }
        }

        public cylatroListViewExHeaderValueMapping ValueMappings
        {
            get { return this.oListViewHeaderValueMapping; }
            set { this.oListViewHeaderValueMapping = value; }
        }

        public cylatroListViewExHeaderControlMappings ControlMappings
        {
            get { return this.oControlMappings; }
            set { this.oControlMappings = value; }
        }

        public String SQL
        {
            get { return this.cSQL; }
            set { this.cSQL = value; this.cSQLGroupBy = null; }
        }

        public Boolean StdVisible
        {
            get { return this.bStdVisible; }
            set { this.bStdVisible = value; }
        }

        public OrderBy StdOrderBy
        {
            get { return this.nStdOrderBy; }
            set { this.nStdOrderBy = value; }
        }

        public Boolean Removable
        {
            get { return this.bRemoveable; }
            set { this.bRemoveable = value; }
        }

        public cylatroListViewExHeader()
        {
            this.bStdVisible = true;
            this.bRemoveable = true;
            this.bSortable = true;
            this.nStdOrderBy = OrderBy.SortierungNone;

            this.sRoundHeader.Round = false;
            this.sRoundHeader.AnzahlStellen = 2;

            this.InitialSort = -1;
        }

        /// <summary>
        /// A column without SQL, for lists filled by hand: its member is set afterwards.
        /// </summary>
        public cylatroListViewExHeader(int HeaderID, int Sort, string Name) : this(HeaderID, Sort, Name, "")
        {
        }

        /// <summary>
        /// HeaderID 0 is rejected, as the exception text reserves it for the colour of the whole
        /// row. Member and Table are derived from SQL.
        /// </summary>
        public cylatroListViewExHeader(int HeaderID, int Sort, string Name, string SQL) : this()
        {
            if (HeaderID == 0)
            {
                throw new cylatroListViewExConfigurationException("Die 0 ist bei CYLATRO für die Farbe der ganzen Zeile reserviert");
            }

            this.nHeaderID = HeaderID;
            this.nSort = Sort;
            this.cName = Name;
            this.cSQL = SQL;
            this.cOriginalName = cName;
            this.cCustomName = cName;
            
            this.Analyze(SQL);
        }

        /// <summary>
        /// The member is the text after the last " AS ", or else the text after the last dot. With
        /// neither present the whole SQL becomes the member. The table is the part before the first
        /// dot, unless the SQL has parentheses or no dot, in which case a placeholder is used.
        /// </summary>
        private void Analyze(String cSQL)
        {
            int posEnd = 0;

            // The test is case-insensitive, but the field-level reads elsewhere search for a
            // lowercase " as " and can miss an uppercase alias.
            if (cSQL.ToUpper().Contains(" AS "))
            {
                posEnd = cSQL.ToUpper().LastIndexOf(" AS ") + 4;
            }
            else
            {
                posEnd = cSQL.LastIndexOf(".") + 1;
            }
            
            // posEnd is never -1 at this point: LastIndexOf(".") + 1 gives 0 when there is no dot.
            if (posEnd == -1)
            {
                throw new cylatroListViewExConfigurationException("Bitte das SQL wie folgt angeben:\r\ntable.name\r\noder\r\ntable.name AS myName\r\noder \r\n'' AS myName");
            }
            else
            {
                this.cMember = cSQL.Substring(posEnd).Trim();
            }

            int posStart = cSQL.IndexOf(".");

            if (posStart != -1 && !cSQL.Contains("("))
            {
                this.cTable = this.cSQL.Substring(0, posStart);
            }
            else
            {
                this.cTable = "TotalerOverkill";
            }
        }

        /// <summary>
        /// Copies settings from oHeader. ValueMappings and ControlMappings are shared by reference
        /// rather than copied, and the cached GROUP BY and the filter combo box are not carried
        /// over.
        /// </summary>
        public void cylatroIClonable(cylatroListViewExHeader oHeader)
        {
            this.HeaderID = oHeader.HeaderID;
            this.Sort = oHeader.Sort;
            this.Size = oHeader.Size;
            this.Sortable = oHeader.Sortable;
            this.Name = oHeader.Name;
            this.SQL = oHeader.SQL;
            this.Member = oHeader.Member;
            this.Table = oHeader.Table;
            this.StdVisible = oHeader.StdVisible;
            this.orderBy = oHeader.orderBy;
            this.StdOrderBy = oHeader.StdOrderBy;
            this.Removable = oHeader.Removable;
            this.SqlAggregation = oHeader.SqlAggregation;
            this.ValueMappings = oHeader.ValueMappings;
            this.RoundHeader = oHeader.RoundHeader;
            this.RoundAnzahlStellen = oHeader.RoundAnzahlStellen;
            this.Clickable = oHeader.Clickable;
            this.TausenderTrennzeichen = oHeader.TausenderTrennzeichen;
            this.EditMode = oHeader.EditMode;
            if (oHeader.EditMode == cylatroListViewExHeaderSelect.cylatroComboBoxAmazon)
            {
                // Select goes through its setter, which reinitialises this header's combo box.
                this.Select = oHeader.Select;
            }
            else if (oHeader.EditMode == cylatroListViewExHeaderSelect.ComboBox)
            {
                this.ComboBoxSelect = oHeader.ComboBoxSelect;
            }
            // Event subscribers are copied as well, so both headers notify the same handlers.
            this.InitializeFilterComboBox = oHeader.InitializeFilterComboBox;
            this.oSqlDbType = oHeader.SQLDbType;
            this.oDateTimeFormat = oHeader.DateFormat;
            this.cOriginalName = oHeader.cOriginalName;
            this.cCustomName = oHeader.cCustomName;
            this.kBenutzerAdmin = oHeader.kBenutzerAdmin;
            this.myValidation = oHeader.ValidateNumber;
            this.nNumberValidation = oHeader.ValidationNumber;
            this.oControlMappings = oHeader.ControlMappings;
            this.oImageLayout = oHeader.ImageLayout;
            this.dWriteBackMaxValue = oHeader.dWriteBackMaxValue;
            this.dWriteBackMinValue = oHeader.dWriteBackMinValue;
            // A null source image leaves any existing image in place.
            if (oHeader.Image != null)
                this.oImage = oHeader.Image;
        }

        public override string ToString()
        {
            return String.Format("{0} Size:{1} Sort:{2}", this.cName, this.nSize, this.nSort);
        }

        public void PushImage(String cWert, Image oImage)
        {
            oControlMappings.PushImage(cWert, oImage);
        }

        public void PushControl(String cWert, Control oControl)
        {
            oControlMappings.PushControl(cWert, oControl);
        }

        /// <summary>
        /// Only numeric column types accept limits, so SQLDbType must be set before this is called.
        /// The default NText throws.
        /// </summary>
        public void ActivateWriteBackCheck(double dMinValue, double dMaxValue)
        {
            switch (oSqlDbType)
            {
                case SqlDbType.BigInt:
                case SqlDbType.Decimal:
                case SqlDbType.Float:
                case SqlDbType.Int:
                case SqlDbType.Money:
                case SqlDbType.Real:
                case SqlDbType.SmallInt:
                case SqlDbType.SmallMoney:
                case SqlDbType.TinyInt:
                    dWriteBackMaxValue = dMaxValue;
                    dWriteBackMinValue = dMinValue;
                    break;
                default:
                    throw new cylatroListViewExConfigurationException("WriteBackCheck kann nur aktiviert werden, wenn der SQL-DB-Type auch eine Zahl ist");
            }
        }

        public void ClearWriteBackCheck()
        {
            this.dWriteBackMinValue = this.dWriteBackMaxValue = -9999;
        }

    }

    public class InitializeFilterComboBoxEventArgs : EventArgs
    {
        public readonly cylatroListViewExFilterComboBox Control;

        public InitializeFilterComboBoxEventArgs(cylatroListViewExFilterComboBox editControl)
        {
            this.Control = editControl;
        }
    }
}
