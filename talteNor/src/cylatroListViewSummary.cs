using prireTec;

namespace talteNor
{
    /// <summary>
    /// Klasse zur Abbildung von eigenen Synthesespalten im ListView
    /// </summary>
    public class cylatroListViewSummary : DBObjekt
    {
        /// <summary>
        /// The display text, both selects and both flags live only in these fields, not in the
        /// columns declared for pf_LVSummary. Only SummaryID goes through the row.
        /// </summary>
        string cAnzeige;
        string cSQLInnerSelect;
        string cSQLOuterSelect;
        /// <summary>
        /// Both flags start as true, but every constructor overwrites them. The five-argument
        /// constructor passes true for bAggregation.
        /// </summary>
        bool bStdVisible = true;
        bool bAggregation = true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nSummaryID">Eindeutige ID</param>
        /// <param name="cAnzeige">Anzeigetext der Benutzeroberfläche</param>
        /// <param name="cSQLInnerSelect">Der SQL-Select? der abfragt welche Werte Abgefragt werden sollen</param>
        /// <param name="cSQLOuterSelect">Der SQL-Select? der dann in der Rechnung weiterverarbeitet wird</param>
        /// <param name="bStdVisible">Bool ob das Summenfeld Standartmäßig angezeigt wird</param>
        public cylatroListViewSummary(int nSummaryID,string cAnzeige, string cSQLInnerSelect, string cSQLOuterSelect, bool bStdVisible)
            :this(nSummaryID, cAnzeige, cSQLInnerSelect, cSQLOuterSelect, bStdVisible, true)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nSummaryID">Eindeutige ID</param>
        /// <param name="cAnzeige">Anzeigetext der Benutzeroberfläche</param>
        /// <param name="cSQLInnerSelect">Der SQL-Select? der abfragt welche Werte Abgefragt werden sollen</param>
        /// <param name="cSQLOuterSelect">Der SQL-Select? der dann in der Rechnung weiterverarbeitet wird</param>
        /// <param name="bStdVisible">Bool ob das Summenfeld Standartmäßig angezeigt wird</param>
        /// <param name="bAggregation">Bool ob eine Aggregation für die Spalte durchgeführt wird</param>
        public cylatroListViewSummary(int nSummaryID, string cAnzeige, string cSQLInnerSelect, string cSQLOuterSelect, bool bStdVisible, bool bAggregation)
        {
            // This declares the four pf_LVSummary columns. kBenutzer, nListViewID and cRechnername
            // get no value in this class.
            Table = "pf_LVSummary";
            Rows.Add(new DBSpalte("kBenutzer", "int32", 0, true, true, false));
            Rows.Add(new DBSpalte("nListViewID", "int32", 0, true, false, false));
            Rows.Add(new DBSpalte("cRechnername", "varchar", 255, false, false, false));
            Rows.Add(new DBSpalte("nSummaryID", "int32", 0, false, false, false));

            // These setters only store fields, and nothing here checks the selects for null or
            // empty text.
            Anzeige = cAnzeige;
            SQLInnerSelect = cSQLInnerSelect;
            SQLOuterSelect = cSQLOuterSelect;
            StdVisible = bStdVisible;
            Aggregation = bAggregation;

            // SummaryID writes into the nSummaryID column, so it is set only after the columns
            // above are added.
            SummaryID = nSummaryID;

        }

        /// <summary>
        /// Gibt den Anzeigetext der Summenspalte
        /// </summary>
        public string Anzeige
        {
            get { return cAnzeige; }
            set { cAnzeige = value; }
        }

        /// <summary>
        /// Gibt den SQL-INNER-Select- Text der Summenspalte
        /// Hiermit wird abgefragt welcher Wert für die Rechnung abgefragt werden soll
        /// </summary>
        public string SQLInnerSelect
        {
            get { return cSQLInnerSelect; }
            set { cSQLInnerSelect = value; }
        }

        /// <summary>
        /// Gibt den OUTER-SQL-Select der Summenspalte
        /// In diesem SQL-Befehl wird die Rechnung durchgeführt
        /// </summary>
        public string SQLOuterSelect
        {
            get { return cSQLOuterSelect; }
            set { cSQLOuterSelect = value; }
        }

        /// <summary>
        /// Eindeutige Summen Id der Summenspalte
        /// </summary>
        public int SummaryID
        {
            // Unlike the other properties, this reads from the row's nSummaryID column instead of
            // a field.
            get { return getInt("nSummaryID"); }
            set { set("nSummaryID", value); }
        }

        /// <summary>
        /// Bool ob die Spalte Standartmäßig angezeigt wird
        /// </summary>
        public bool StdVisible
        {
            get { return bStdVisible; }
            set { bStdVisible = value; }
        }

        /// <summary>
        /// Bool ob die Spalte durch die Aggretion unterdrückt wird
        /// </summary>
        public bool Aggregation
        {
            get { return bAggregation; }
            set { bAggregation = value; }
        }
    }
}
