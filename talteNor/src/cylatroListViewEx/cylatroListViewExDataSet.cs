/*
 * Turns a list view's filter controls into SQL fragments and caches per-list-view display settings
 * read from the database. A cylatroListViewExFilter pairs a name with a control, a two-digit
 * operation code and lists of WHERE, JOIN and HAVING fragments. getSQLWhere reads the control's
 * value at the moment it is called, so the text reflects whatever the user has entered by then.
 * Which modes a filter is in is set by the constructor used, and also as a side effect of the
 * Member and FilterSQL setters and addWhereSQL. cylatroListViewExTinyDataSet holds static caches
 * of summaries, header layouts and colours keyed by list view ID, filled on first lookup and
 * emptied by RefreshData, plus a lazily loaded table of column metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using prireTec.classes.solsaTec;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using System.Data.SqlClient;
using System.Globalization;
using prireTec;

namespace talteNor.cylatroListViewEx
{
    public class cylatroListViewExFilter
    {
        /// <summary>
        /// Filter name as passed to every constructor; it is not used when building SQL within this
        /// class.
        /// </summary>
        private string cName = "";
        /// <summary>
        /// Control whose current value or selected item getSQLWhere, getSQLHaving and
        /// getSQLTopLimit read. It stays null for the name-only and name-plus-SQL constructors, and
        /// getSQLWhere then only joins the stored fragments.
        /// </summary>
        private Control oControl;
        /// <summary>
        /// Two-digit code choosing the comparison getSQLWhere appends: 5x for text, 2x for numbers
        /// and 4x for dates. "53" (exact text match) is the default that every constructor sets.
        /// </summary>
        private string cOperation = "53";

        public string Name
        {
            get { return cName; }
            set { cName = value; }
        }
        /// <summary>
        /// Setting a member also switches the filter into object-list mode; turning ObjectListMode
        /// off again needs a separate call.
        /// </summary>
        public string Member
        {
            get { return cMember; }
            set { cMember = value; bObjectListMode = true; }
        }
        /// <summary>
        /// Write-only; translates the enum into the code kept in cOperation and falls back to "53"
        /// for unlisted values. Codes 45 to 49, the date comparisons that also accept NULL, have no
        /// enum case here and can only be set through setOperation or OperationDefine.
        /// </summary>
        public cylatroListViewExFilterOperation Operation
        {
            set
            {
                switch (value)
                {
                    case cylatroListViewExFilterOperation.DatumÄlter:
                        cOperation = "40";
                        break;
                    case cylatroListViewExFilterOperation.DatumÄlterGleich:
                        cOperation = "43";
                        break;
                    case cylatroListViewExFilterOperation.DatumIstGleich:
                        cOperation = "42";
                        break;
                    case cylatroListViewExFilterOperation.DatumJünger:
                        cOperation = "41";
                        break;
                    case cylatroListViewExFilterOperation.DatumJüngerGleich:
                        cOperation = "44";
                        break;
                    case cylatroListViewExFilterOperation.StringEndetMit:
                        cOperation = "51";
                        break;
                    case cylatroListViewExFilterOperation.StringEndetNichtMit:
                        cOperation = "57";
                        break;
                    case cylatroListViewExFilterOperation.StringEnthält:
                        cOperation = "52";
                        break;
                    case cylatroListViewExFilterOperation.StringEnthältNicht:
                        cOperation = "58";
                        break;
                    case cylatroListViewExFilterOperation.StringFängtAnMit:
                        cOperation = "50";
                        break;
                    case cylatroListViewExFilterOperation.StringFängtNichtAnMit:
                        cOperation = "56";
                        break;
                    case cylatroListViewExFilterOperation.StringIstGenau:
                        cOperation = "53";
                        break;
                    case cylatroListViewExFilterOperation.StringIstLeer:
                        cOperation = "54";
                        break;
                    case cylatroListViewExFilterOperation.StringIstNichtGenau:
                        cOperation = "59";
                        break;
                    case cylatroListViewExFilterOperation.StringIstNichtLeer:
                        cOperation = "55";
                        break;
                    case cylatroListViewExFilterOperation.ZahlGleich:
                        cOperation = "21";
                        break;
                    case cylatroListViewExFilterOperation.ZahlGrößer:
                        cOperation = "22";
                        break;
                    case cylatroListViewExFilterOperation.ZahlKleiner:
                        cOperation = "20";
                        break;
                    default:
                        cOperation = "53";
                        break;
                }
            }
        }

        /// <summary>
        /// Groben Operationstyp Abfragen (für gewisse Filtersteuerelemente (Warenlagerplatz, etc.)).
        /// </summary>
        internal string OperationDefine
        {
            get { return cOperation; }
            set { cOperation = value; }
        }

        /// <summary>
        /// Das Control, da dieser Filter gehört. Dieses wird abgefragt um 
        /// den Filter zu bilden.
        /// </summary>
        public Control Control
        {
            get { return oControl; }
            set { oControl = value; }

        }

        /// <summary>
        /// Bestimmt ob dieser Filter mit einem anderen Filter ODER verknüpft werden soll.
        /// </summary>
        public bool UseOR
        {
            get { return bUseOR; }
            set { bUseOR = value; }
        }
        /// <summary>
        /// Defaults to OR, so several WHERE fragments on one filter match if any one of them does.
        /// </summary>
        private bool bUseOR = true;
        /// <summary>
        /// Set by the Member setter and by the constructors that take a member.
        /// </summary>
        private bool bObjectListMode = false;
        /// <summary>
        /// Diese Eigenschaft bestimmt, dass dieser Filter in echten SQL-Where berücksichtingt wird. Diese Funktion
        /// dient hauptsächlich bei der Suche.
        /// </summary>
        private bool bDataBaseMode = false;

        /// <summary>
        /// Diese Eigenschaft bestimmt, dass dieser Filter in echten SQL-Where berücksichtingt wird. Diese Funktion
        /// dient hauptsächlich bei der Suche.
        /// </summary>
        public bool DataBaseMode
        {
            get { return bDataBaseMode; }
            set { bDataBaseMode = value; }
        }
        /// <summary>
        /// Diese Eigenschaft bestimmt, dass dieser Filter als ObjektListBezogener Filter angesehen wird.
        /// Der Filter enthällt einen 'Member'-Wert, der das zu suchende Attribut bestimmt.
        /// </summary>
        public bool ObjectListMode
        {
            get { return bObjectListMode; }
            set { bObjectListMode = value; }
        }

        /// <summary>
        /// Replacing the SQL container marks the filter as database-bound. The backing field is
        /// also public, and assigning oFilterSQL directly leaves the mode unchanged.
        /// </summary>
        public cylatroListViewExFilterSQL FilterSQL
        {
            get { return oFilterSQL; }
            set { oFilterSQL = value; bDataBaseMode = true; }
        }



        /// <summary>
        /// Attribute name used for object-list filtering; empty unless set through a constructor or
        /// Member.
        /// </summary>
        private string cMember = "";


        /// <summary>
        /// Holds the WHERE, JOIN and HAVING fragment lists; it is created per instance so that
        /// constructors can add to SQLWhere straight away.
        /// </summary>
        public cylatroListViewExFilterSQL oFilterSQL = new cylatroListViewExFilterSQL();
        /// <summary>
        /// Name only: neither mode is switched on and no control is attached.
        /// </summary>
        public cylatroListViewExFilter(string cName)
        {
            this.cName = cName;
            this.cOperation = "53";
        }
        /// <summary>
        /// Control-based filter that is evaluated in the database.
        /// </summary>
        public cylatroListViewExFilter(string cName, Control oControl)
        {
            this.cName = cName;
            this.oControl = oControl;
            this.cOperation = "53";
            this.bDataBaseMode = true;
        }
        /// <summary>
        /// Fixed WHERE fragment with no control, so getSQLWhere returns the fragment as it stands.
        /// </summary>
        public cylatroListViewExFilter(string cName, string SQLWhere)
        {
            this.cName = cName;
            this.oFilterSQL.SQLWhere.Add(SQLWhere);
            this.cOperation = "53";
            this.bDataBaseMode = true;
        }
        /// <summary>
        /// Object-list filter on a member; DataBaseMode stays false.
        /// </summary>
        public cylatroListViewExFilter(string cName, string cMember, Control oControl)
        {
            this.cName = cName;
            this.cMember = cMember;
            this.oControl = oControl;
            this.cOperation = "53";
            this.bObjectListMode = true;
        }
        /// <summary>
        /// Both modes at once: a WHERE fragment for the database and a member for object lists.
        /// </summary>
        public cylatroListViewExFilter(string cName, string SQLWhere, string cMember, Control oControl)
        {
            this.cName = cName;
            this.cMember = cMember;
            this.oControl = oControl;
            this.oFilterSQL.SQLWhere.Add(SQLWhere);
            this.cOperation = "53";
            this.bObjectListMode = true;
            this.bDataBaseMode = true;
        }
        /// <summary>
        /// Stores the raw code without checking it, which is how codes outside the enum mapping,
        /// such as 45 to 49, get set. A code that getSQLWhere does not know leaves only the bare
        /// fragment in the result.
        /// </summary>
        public void setOperation(string cOperation)
        {
            this.cOperation = cOperation;
        }
        /// <summary>
        /// Replaces all WHERE fragments with one. Unlike addWhereSQL, it neither skips an empty
        /// string nor changes DataBaseMode.
        /// </summary>
        public void ResetSQLWhere(string cSQLWhere)
        {
            oFilterSQL.SQLWhere.Clear();
            oFilterSQL.SQLWhere.Add(cSQLWhere);
        }
        /// <summary>
        /// Null or empty input is ignored; every fragment that is added also turns on DataBaseMode.
        /// </summary>
        public void addWhereSQL(string cSQL)
        {
            if (!string.IsNullOrEmpty(cSQL))
            {
                oFilterSQL.SQLWhere.Add(cSQL);
                this.bDataBaseMode = true;
            }
        }
        /// <summary>
        /// Empty fragments are skipped; adding a JOIN does not change DataBaseMode.
        /// </summary>
        public void addJoinSQL(string cSQL)
        {
            if (!string.IsNullOrEmpty(cSQL))
            {
                oFilterSQL.SQLJoin.Add(cSQL);
            }
        }
        /// <summary>
        /// Stored HAVING fragments are not read by getSQLHaving, which only asks the control's
        /// selected combo item.
        /// </summary>
        public void addHavingSQL(string cSQL)
        {
            if (!string.IsNullOrEmpty(cSQL))
            {
                oFilterSQL.SQLHaving.Add(cSQL);
            }
        }
        /// <summary>
        /// Returns the row limit carried by the selected item of a ComboBox filter, checking three
        /// item types in order. Any other control, no selection, or another item type gives 0.
        /// </summary>
        public int getSQLTopLimit()
        {
            if (oControl is ComboBox)
            {
                ComboBox oCB = (ComboBox)oControl;
                if (oCB.SelectedItem != null)
                {
                    if (oCB.SelectedItem is cylatroComboBoxFilterItem)
                    {
                        cylatroComboBoxFilterItem oComboItem = (cylatroComboBoxFilterItem)oCB.SelectedItem;
                        return oComboItem.TopLimit;
                    }
                    else if (oCB.SelectedItem is cylatroFilterComboBoxItem)
                    {
                        cylatroFilterComboBoxItem oComboItem = (cylatroFilterComboBoxItem)oCB.SelectedItem;
                        return oComboItem.TopLimit;
                    }
                    else if (oCB.SelectedItem is cylatroComboBoxItemAmazon)
                    {
                        cylatroComboBoxItemAmazon oComboItem = (cylatroComboBoxItemAmazon)oCB.SelectedItem;
                        return oComboItem.TopLimit;
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Concatenates the stored JOIN fragments, putting a space before each one and skipping
        /// empty ones: ["INNER JOIN a ON x", "", "JOIN b ON y"] becomes " INNER JOIN a ON x JOIN b
        /// ON y".
        /// </summary>
        public string getSQLJoin()
        {
            string cSQL = "";
            foreach (string joinSQL in oFilterSQL.SQLJoin)
            {
                if (joinSQL.Length > 0)
                {
                    cSQL += " " + joinSQL;
                }
            }
            return cSQL;
        }
        /// <summary>
        /// Only ComboBox filters produce HAVING text, taken from the selected item; every other
        /// control returns an empty string.
        /// </summary>
        public string getSQLHaving()
        {
            string cSQL = "";
            if (oControl is ComboBox)
            {
                ComboBox oCB = (ComboBox)oControl;
                if (oCB.SelectedItem != null)
                {
                    if (oCB.SelectedItem is cylatroComboBoxFilterItem)
                    {
                        cylatroComboBoxFilterItem oComboItem = (cylatroComboBoxFilterItem)oCB.SelectedItem;
                        cSQL = oComboItem.getSQLHaving();
                    }
                    else if (oCB.SelectedItem is cylatroFilterComboBoxItem)
                    {
                        cylatroFilterComboBoxItem oComboItem = (cylatroFilterComboBoxItem)oCB.SelectedItem;
                        cSQL = oComboItem.getSQLHaving();
                    }
                    else if (oCB.SelectedItem is cylatroComboBoxAmazonBase)
                    {
                        cylatroComboBoxItemAmazon oComboItem = (cylatroComboBoxItemAmazon)oCB.SelectedItem;
                        cSQL = oComboItem.getSQLHaving();
                    }
                }
            }
            return cSQL;
        }

        /// <summary>
        /// Builds this filter's WHERE text. ComboBoxes and the specialised filter controls supply
        /// finished SQL themselves, and the stored fragments are then ignored. For any other
        /// control, each stored fragment is treated as a left-hand expression and completed with
        /// the operator for cOperation and the control's current value.
        /// </summary>
        public string getSQLWhere()
        {
            string cSQL = "";
            // The four specialised filter control types return their own SQLWhere text unchanged.
            if (oControl is talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter)
            {
                talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter oDateFilter =
                    (talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter)oControl;
                cSQL = oDateFilter.SQLWhere;
            }
            else if (oControl is ComboBox)
            {
                ComboBox oCB = (ComboBox)oControl;
                if (oCB.SelectedItem != null)
                {
                    if (oCB.SelectedItem is cylatroComboBoxFilterItem)
                    {
                        cylatroComboBoxFilterItem oComboItem = (cylatroComboBoxFilterItem)oCB.SelectedItem;
                        cSQL = oComboItem.getSQLWhere();
                    }
                    else if (oCB.SelectedItem is cylatroFilterComboBoxItem)
                    {
                        cylatroFilterComboBoxItem oComboItem = (cylatroFilterComboBoxItem)oCB.SelectedItem;
                        cSQL = oComboItem.getSQLWhere();
                    }
                    else if (oCB.SelectedItem is cylatroComboBoxItemAmazon)
                    {
                        cylatroComboBoxItemAmazon oComboItem = (cylatroComboBoxItemAmazon)oCB.SelectedItem;
                        cSQL = oComboItem.getSQLWhere();
                    }
                }
            }
            else if (oControl is talteNor.cylatroListViewEx.Filter.cylatroListViewExWarenLagerPlatzFilter)
            {
                cSQL = ((talteNor.cylatroListViewEx.Filter.cylatroListViewExWarenLagerPlatzFilter)oControl).SQLWhere;
            }
            else if (oControl is talteNor.cylatroListViewEx.Filter.cylatroListViewExKategorieFilter)
            {
                cSQL = ((talteNor.cylatroListViewEx.Filter.cylatroListViewExKategorieFilter)oControl).SQLWhere;
            }
            else if (oControl is talteNor.cylatroListViewEx.Filter.cylatroListViewExUniversalfilter)
            {
                cSQL = ((talteNor.cylatroListViewEx.Filter.cylatroListViewExUniversalfilter)oControl).SQLWhere;
            }
            else
            {
                // Fragments are joined with OR or AND according to UseOR. Example: fragments
                // ["cName", "cNummer"], a TextBox holding "ab", code "52" and UseOR give "cName
                // like '%ab%' OR cNummer like '%ab%'".
                foreach (string str in oFilterSQL.SQLWhere)
                {
                    if(!string.IsNullOrEmpty(cSQL))
                    {
                        if (UseOR)
                        {
                            cSQL += @" OR ";
                        }
                        else
                        {
                            cSQL += @" AND ";
                        }
                        
                    }
                    cSQL += str;
                    string args = "";
                    // With no control, the fragments are joined as they are, with no operator or
                    // value appended.
                    if (oControl != null)
                    {
                        // A plain TextBox's text is used with single quotes doubled, so O'Neil
                        // becomes O''Neil inside the literal.
                        if (oControl is TextBox && !(oControl is cylatroTextBox))
                        {
                            args = ((TextBox)oControl).Text.Replace("'", "''");
                        }
                        else if (oControl is cylatroTextBox)
                        {
                            cylatroTextBox oTB = (cylatroTextBox)oControl;
                            // Text that still equals the box's initialValue counts as no input.
                            if (oTB.Text != oTB.initialValue)
                            {
                                args = oTB.Text.Replace("'", "''");
                            }
                        }
                        else if (oControl is NumericUpDown)
                        {
                            NumericUpDown oNud = (NumericUpDown)oControl;
                            // The invariant culture keeps a dot as the decimal separator, for
                            // example 2.5 rather than 2,5, whatever the UI culture is.
                            args = oNud.Value.ToString(CultureInfo.InvariantCulture);
                        }
                        else if (oControl is DateTimePicker)
                        {
                            DateTimePicker oDTP = (DateTimePicker)oControl;
                            // The short date is formatted in the current culture and compared as a
                            // quoted string.
                            args = oDTP.Value.ToShortDateString();
                        }
                        // Spaces are trimmed only after the emptiness check, so input made only of
                        // spaces passes the check and produces an empty literal such as = ''.
                        if (!string.IsNullOrEmpty(args))
                        {
                            args = args.Trim();
                            // Codes 54 and 55 test for NULL and ignore the value, but they are
                            // only reached when the control holds some value, because an empty
                            // value goes to the else branch below.
                            switch (cOperation)
                            {
                                case "50":
                                    cSQL += @" like '" + args + "%'";
                                    break;
                                case "53":
                                    cSQL += @" = '" + args + "'";
                                    break;
                                case "51":
                                    cSQL += @" like '%" + args + "'";
                                    break;
                                case "52":
                                    cSQL += @" like '%" + args + "%'";
                                    break;
                                case "54":
                                    cSQL += @" is null";
                                    break;
                                case "55":
                                    cSQL += @" is not null";
                                    break;
                                case "56":
                                    cSQL += @" not like '" + args + "%'";
                                    break;
                                case "57":
                                    cSQL += @" not like '%" + args + "'";
                                    break;
                                case "58":
                                    cSQL += @" not like '%" + args + "%'";
                                    break;
                                case "59":
                                    cSQL += @" != '" + args + "'";
                                    break;
                                // Numeric codes put the value in without quotes only when it
                                // parses as a number; see NumericLiteral.
                                case "21":
                                    cSQL += @" = " + NumericLiteral(args);
                                    break;
                                case "22":
                                    cSQL += @" > " + NumericLiteral(args);
                                    break;
                                case "20":
                                    cSQL += @" < " + NumericLiteral(args);
                                    break;
                                case "42":
                                    cSQL += @" = '" + args + "'";
                                    break;
                                case "40":
                                    cSQL += @" > '" + args + "'";
                                    break;
                                case "41":
                                    cSQL += @" < '" + args + "'";
                                    break;
                                case "44":
                                    cSQL += @" <= '" + args + "'";
                                    break;
                                case "43":
                                    cSQL += @" >= '" + args + "'";
                                    break;
                                // Codes 45 to 49 repeat the fragment with IS NULL, for example
                                // "dAm > 'x' OR dAm IS NULL".
                                case "47":
                                    cSQL += @" = '" + args + "' OR " + str + " IS NULL";
                                    break;
                                case "45":
                                    cSQL += @" > '" + args + "' OR " + str + " IS NULL";
                                    break;
                                case "46":
                                    cSQL += @" < '" + args + "' OR " + str + " IS NULL";
                                    break;
                                case "49":
                                    cSQL += @" <= '" + args + "' OR " + str + " IS NULL";
                                    break;
                                case "48":
                                    cSQL += @" >= '" + args + "' OR " + str + " IS NULL";
                                    break;
                                
                            }
                        }
                        else
                        {
                            // An empty value throws away all text built so far, earlier fragments
                            // included, so the filter adds no condition. A later fragment in the
                            // same loop then starts again from an empty string.
                            cSQL = "";
                        }
                    }
                }
            }
            return cSQL;
        }

        /// <summary>
        /// Returns the value unquoted when it parses as an invariant-culture decimal, and in quotes
        /// otherwise. "12.5" stays 12.5, while "12,5" fails, because the Float style allows no
        /// thousands separator, and becomes '12,5'. Float also accepts exponents such as "1e3",
        /// which are passed on as typed.
        /// </summary>
        private static string NumericLiteral(string args)
        {
            decimal value;
            if (decimal.TryParse(args, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return args;
            }
            return "'" + args + "'";
        }
    }
    /// <summary>
    /// Static per-process cache of list view settings loaded for the logged-in user and this
    /// machine's host name. Entries stay until RefreshData replaces the dictionaries.
    /// </summary>
    internal static class cylatroListViewExTinyDataSet
    {
        /// <summary>
        /// Column metadata, loaded once on first access to AlignmentInfo; RefreshData does not
        /// reset it.
        /// </summary>
        private static DataTable _dtAlignmentInfo;
        /// <summary>
        /// Read from the global options on every access, not cached.
        /// </summary>
        public static bool AlternatingColors
        {
            get { return prireTec.classes.solsaTec.cylatroOptions.AlternierendeFarbenListviews; }
        }
        /// <summary>
        /// Summary IDs per list view ID, filled by GetSummariesFromDB.
        /// </summary>
        private static Dictionary<int, List<int>> _dSummaryIDs = new Dictionary<int, List<int>>();

        /// <summary>
        /// Returns the cached list if there is one. Otherwise it loads the list, stores it and
        /// returns that same instance, so a caller that changes the list also changes the cache.
        /// </summary>
        public static List<int> GetSummariesFromDB(int listViewID)
        {
            if (_dSummaryIDs.ContainsKey(listViewID))
            {
                return _dSummaryIDs[listViewID];
            }
            // The WHERE keeps only the most specific settings level. A row scores 2 for a specific
            // user and 1 for a specific machine, and only rows whose score equals the highest
            // score found among the matching rows in tListViewExHeader are returned. A user who
            // has rows for this PC (3), for themselves anywhere (2) and global rows (0) gets only
            // the score-3 rows.
            string cSQL = @"SELECT nSummaryID FROM tListViewExSummary 
WHERE nListViewId = @nListViewId
	AND ((kBenutzer = @kBenutzer) OR (kBenutzer = 0))
	AND ((cRechnername = @cRechnername)	OR ((cRechnername = '')	OR (cRechnername IS NULL)))
	AND (CASE WHEN kBenutzer > 0 THEN 2 ELSE 0 END + 
		CASE WHEN cRechnername = '' OR cRechnername IS NULL	THEN 0 ELSE 1 END) = (SELECT 
	MAX(CASE WHEN kBenutzer > 0 THEN 2 ELSE 0 END + 
		CASE WHEN cRechnername = '' OR cRechnername IS NULL	THEN 0 ELSE 1 END)
FROM tListViewExHeader
WHERE nListViewId = @nListViewId
	AND ((kBenutzer = @kBenutzer) OR (kBenutzer = 0))
	AND ((cRechnername = @cRechnername)	OR ((cRechnername = '')	OR (cRechnername IS NULL))))
ORDER BY nSummaryID";
            // The host name is compared with cRechnername, so the same user can see different
            // settings on different machines when machine-specific rows exist.
            DataTable dt = DB.getDataRows(cSQL, new pelriTix("nListViewId", listViewID),
                new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("@cRechnername", System.Net.Dns.GetHostName()));
            // The first column of each row becomes one ID, in ascending nSummaryID order. An empty
            // result gives an empty list, which is cached as well.
            List<int> lRet = dt.Rows.Cast<DataRow>().Select(dr => Convert.ToInt32(dr[0])).ToList();
            _dSummaryIDs.Add(listViewID, lRet);
            return lRet;
        }

        /// <summary>
        /// Header layouts per list view ID, written by GetCustomHeaderFromDB.
        /// </summary>
        private static Dictionary<int, List<cylatroListViewExHeader>> _dHeaderCustoms = new Dictionary<int, List<cylatroListViewExHeader>>();

        /// <summary>
        /// Builds the customised header list. For each stored header row, in stored order, the
        /// available header with the same ID is cloned, and the stored size, admin user, sort
        /// position, sort direction, custom name and rounding are applied to the clone rather than
        /// to the entry in lAvailableHeaders. Stored rows that match no available header are
        /// dropped, and available headers with no stored row are left out. This lookup queries on
        /// every call and then overwrites the cache entry.
        /// </summary>
        public static List<cylatroListViewExHeader> GetCustomHeaderFromDB(int listViewID, List<cylatroListViewExHeader> lAvailableHeaders)
        {
            List<cylatroListViewExHeader> lRet = new List<cylatroListViewExHeader>();
            cylatroListViewexheaderList listviewHeader = new cylatroListViewexheaderList();
            string cSQL = @"SELECT * FROM tListViewExHeader 
WHERE nListViewId = @nListViewId
	AND ((kBenutzer = @kBenutzer) OR (kBenutzer = 0))
	AND ((cRechnername = @cRechnername)	OR ((cRechnername = '')	OR (cRechnername IS NULL)))
	AND (CASE WHEN kBenutzer > 0 THEN 2 ELSE 0 END + 
		CASE WHEN cRechnername = '' OR cRechnername IS NULL	THEN 0 ELSE 1 END) = (SELECT 
	MAX(CASE WHEN kBenutzer > 0 THEN 2 ELSE 0 END + 
		CASE WHEN cRechnername = '' OR cRechnername IS NULL	THEN 0 ELSE 1 END)
FROM tListViewExHeader
WHERE nListViewId = @nListViewId
	AND ((kBenutzer = @kBenutzer) OR (kBenutzer = 0))
	AND ((cRechnername = @cRechnername)	OR ((cRechnername = '')	OR (cRechnername IS NULL))))";
            listviewHeader.fillListFromDB(cSQL, false, new pelriTix("nListViewId", listViewID),
                new pelriTix("kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("cRechnername", System.Net.Dns.GetHostName()));
            foreach (cylatroListViewexheader header in listviewHeader)
            {
                foreach (cylatroListViewExHeader lHead in lAvailableHeaders)
                {
                    if (lHead.HeaderID == header.nHeaderID)
                    {
                        cylatroListViewExHeader lNHead = new cylatroListViewExHeader();
                        lNHead.cylatroIClonable(lHead);
                        lNHead.Size = header.nSize;
                        lNHead.kBenutzerAdmin = header.kBenutzerAdmin;
                        int nSort;
                        // A missing or non-numeric nSort leaves nSort at 0.
                        int.TryParse(header.get("nSort", true), out nSort);
                        lNHead.Sort = nSort;
                        // A stored 1 means ascending, 2 means descending, and anything else means
                        // no sorting; the result also becomes the default StdOrderBy.
                        if (header.nOrderBy == 1)
                        {
                            lNHead.orderBy = OrderBy.SortierungAufsteigend;
                        }
                        else if (header.nOrderBy == 2)
                        {
                            lNHead.orderBy = OrderBy.SortierungAbsteigend;
                        }
                        else
                        {
                            lNHead.orderBy = OrderBy.SortierungNone;
                        }
                        lNHead.StdOrderBy = lNHead.orderBy;
                        // An empty stored name keeps whatever custom name the clone carried over.
                        if (!string.IsNullOrEmpty(header.cCustomName))
                        {
                            lNHead.cCustomName = header.cCustomName;
                        }
                        // Rounding digits are applied only to headers flagged for rounding.
                        if (lNHead.RoundHeader)
                        {
                            lNHead.RoundAnzahlStellen = header.nRoundStellen;
                        }
                        lRet.Add(lNHead);
                        // Only the first available header with a matching ID is used.
                        break;
                    }
                }
            }
            _dHeaderCustoms[listViewID] = lRet;
            return lRet;
        }
        /// <summary>
        /// Colour settings table per list view ID, cached in the same way as the summaries.
        /// </summary>
        private static Dictionary<int, DataTable> _dColorCustoms = new Dictionary<int, DataTable>();

        /// <summary>
        /// Uses the same user and machine precedence as GetSummariesFromDB. The whole result table
        /// is cached and handed out as one shared instance.
        /// </summary>
        public static DataTable GetCustomColors(int listViewID)
        {
            if (_dColorCustoms.ContainsKey(listViewID))
            {
                return _dColorCustoms[listViewID];
            }
            string cSQL = @"SELECT * FROM tListViewExColor 
WHERE nListViewId = @nListViewId
	AND ((kBenutzer = @kBenutzer) OR (kBenutzer = 0))
	AND ((cRechnername = @cRechnername)	OR ((cRechnername = '')	OR (cRechnername IS NULL)))
	AND (CASE WHEN kBenutzer > 0 THEN 2 ELSE 0 END + 
		CASE WHEN cRechnername = '' OR cRechnername IS NULL	THEN 0 ELSE 1 END) = (SELECT 
	MAX(CASE WHEN kBenutzer > 0 THEN 2 ELSE 0 END + 
		CASE WHEN cRechnername = '' OR cRechnername IS NULL	THEN 0 ELSE 1 END)
FROM tListViewExHeader
WHERE nListViewId = @nListViewId
	AND ((kBenutzer = @kBenutzer) OR (kBenutzer = 0))
	AND ((cRechnername = @cRechnername)	OR ((cRechnername = '')	OR (cRechnername IS NULL))))";
            DataTable dt = DB.getDataRows(cSQL, new pelriTix("nListViewId", listViewID),
                new pelriTix("kBenutzer", DB.kAngemeldeterBenutzer),
                new pelriTix("cRechnername", System.Net.Dns.GetHostName()));
            _dColorCustoms.Add(listViewID, dt);
            return dt;
        }
        public static DataTable AlignmentInfo
        {
            // Loads on first use; a null result would be fetched again on the next access.
            get { return _dtAlignmentInfo ?? (_dtAlignmentInfo = GetAlignmentInfo()); }
        }
        /// <summary>
        /// Lists every column of the tables in the dbo schema with its type name, underlying system
        /// type (empty when there is none), length and precision. For nchar and nvarchar the byte
        /// length is halved to give characters, so nvarchar(50) with max_length 100 reports 50,
        /// while -1 (MAX) stays -1.
        /// </summary>
        private static DataTable GetAlignmentInfo()
        {
            const string sql =
            @"
SELECT
myColumns.name AS [Name],
myType.name AS [DataType],
ISNULL(myBaseType.name, N'') AS [SystemType],
CAST(CASE WHEN myBaseType.name IN (N'nchar', N'nvarchar') AND myColumns.max_length <> -1 THEN
myColumns.max_length/2 ELSE myColumns.max_length END AS int) AS [Length],
CAST(myColumns.precision AS int) AS [NumericPrecision],
MyTable.name AS [TableName]
FROM
sys.tables AS myTable
INNER JOIN sys.all_columns AS myColumns ON myColumns.object_id=myTable.object_id
LEFT OUTER JOIN sys.types AS myType ON myType.user_type_id = myColumns.user_type_id
LEFT OUTER JOIN sys.types AS myBaseType ON myBaseType.user_type_id = myColumns.system_type_id and 
myBaseType.user_type_id = myBaseType.system_type_id
WHERE
SCHEMA_NAME(myTable.schema_id)=N'dbo'
ORDER BY
myColumns.column_id ASC";
            return DB.getDataRows(sql);
        }

        /// <summary>
        /// Drops the summary, header and colour caches by replacing the dictionaries, so the next
        /// lookup for each list view reloads from the database. The column metadata and any lists
        /// already handed out are not affected.
        /// </summary>
        public static void RefreshData()
        {
            _dSummaryIDs = new Dictionary<int,List<int>>();
            _dHeaderCustoms = new Dictionary<int,List<cylatroListViewExHeader>>();
            _dColorCustoms = new Dictionary<int, DataTable>();
        }
    }
}
