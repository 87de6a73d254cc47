/*
 * Assembles SQL Server queries from a frame template whose placeholders #SELECT#, #JOIN#, #WHERE#,
 * #GROUPBY#, #HAVING# and #ORDERBY# are filled from fragments stored through the setters.
 * replaceSQL does the substitution; getDataCount wraps the result in a COUNT(*), getSummaryData in
 * an outer aggregate select, and fillDataSet in a row_number paging query whose page is loaded
 * into a cylatroDataSetEx. Every query gets aParameter, and the optional temp-table SQL is
 * prepended to the count and page queries. The setters must run before the query methods, which
 * read the fields at call time; replaceSQL and fillDataSet also rewrite cOrderBySQL.
 * Value-to-color mappings are collected as cylatroSQLHandlerColorMapping entries.
 */
using System;
using System.Data;
using System.Text;
using prireTec;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace talteNor.cylatroListViewEx
{
    internal class cylatroSQLHandlerEx
    {
        /// <summary>
        /// Template text holding the placeholders; replaceSQL substitutes every occurrence of each.
        /// </summary>
        internal string cFrameSQL = null;
        internal string cSelectSQL = null;      // Mehrere, optional nach #FROM#
        internal string cJoinSQL = null;        // geht auch mehrfach von #JOIN# <join sql> 
        internal string cWhereSQL = null;       // von #WHERE# von #SELECT#
        internal string cHavingSQL = null;      // von #HAVING# von #SELECT#
        internal string cOrderBySQL = null;     // von #ORDERBY# von #SELECT#
        internal string cOrderBySQLOverride = null; //Hintergrundsortierung unabhängig von c0, c1, c2... Sortierung
        internal string cGroupBySQL = null;     // von #GROUPBY# von #SELECT#
        internal string cPKSQL = null;          // Zusammengebrauter PK
        internal string cTempTable = null;      // SQL für Temporäre Tabellen
        internal pelriTix[] aParameter = null;  // Werte der @Namen im Rahmen, an jede Abfrage übergeben
        /// <summary>
        /// 0 or less means no limit; above 0 it caps getDataCount and adds TOP(n) to the paging
        /// query.
        /// </summary>
        internal int nTopLimit = 0;
        internal int nNumHeaderSQLs = 0;        // Anzahl an Überschriftenzellen
        internal int nNumColorsSQLs = 0;        // Anzahl an Color Felder

        internal List<string> lPKSQL = new List<string>();     // t0.ID as PK0, t2.Name as PK1 --> muss am anfang von <select sql> stehen
        internal List<string> lOptSQL = new List<string>();    // Kein Aliasname

        /// <summary>
        /// Holds cylatroSQLHandlerColorMapping entries in insertion order; the foreach in
        /// addBackgroundColorMapping casts each element, so any other type here would throw
        /// InvalidCastException.
        /// </summary>
        internal ArrayList alColorMapping = new ArrayList();


        public cylatroSQLHandlerEx()
        {

        }

        public cylatroSQLHandlerEx(string cFrameSQL)
        {
            this.cFrameSQL = cFrameSQL;
        }

        public cylatroSQLHandlerEx(string cFrameSQL, List<string> lSQL) : this(cFrameSQL)
        {
            // Keeps the caller's list itself, so later changes to it show up here.
            lOptSQL = lSQL;
        }

        /// <summary>
        /// Primärschlüssel des ListViews bestimmen
        /// </summary>
        /// <param name="lSQL"></param>
        public void setPK(List<string> lSQL)
        {
            // The list is kept by reference while cPKSQL is built once here, so later changes to
            // the list do not reach cPKSQL. Example: t0.ID as PK0 and t2.Name as PK1 give 't0.ID
            // as PK0, t2.Name as PK1'; an empty list gives an empty string.
            lPKSQL = lSQL;

            // Hier den PK Text für Gruppierungen zusammenbauen
            StringBuilder sb = new StringBuilder();
            int nIdx = 0;
            foreach (string item in lPKSQL)
            {
                if (nIdx > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(item);
                nIdx++;
            }

            cPKSQL = sb.ToString();
        }

        /// <summary>
        /// Hintergrundsortierung in der ListViewKlasse gesetzt
        /// </summary>
        /// <param name="cOrderBy"></param>
        public void OverrideOrderBy(string cOrderBy)
        {
            // Wins over cOrderBySQL in replaceSQL, except for summaries, and becomes the outer
            // row_number ordering in fillDataSet; null or empty turns it off.
            cOrderBySQLOverride = cOrderBy;
        }

        public void setFrameSQL(string cSQL)
        {
            cFrameSQL = cSQL;
        }

        public string getFrameSQL()
        {
            return cFrameSQL;
        }


        public void setSelectSQL(List<string> lSQL)
        {
            lOptSQL = lSQL;
        }

        public void setSelectSQL(string cSQL, int nNumHeaders, int nNumColors)
        {
            nNumHeaderSQLs = nNumHeaders;
            cSelectSQL = cSQL;
            nNumColorsSQLs = nNumColors;
        }

        public void setSelectSQL(string cSQL)
        {
            cSelectSQL = cSQL;
        }

        public void setJoinSQL(string cSQL)
        {
            cJoinSQL = cSQL;
        }

        public void setWhereSQL(string cSQL)
        {
            cWhereSQL = cSQL;
        }

        public void setWhereSQL(cylatroListViewExFilter oFilter)
        {
            // Reads the filter's clause once; later changes to the filter need another call.
            cWhereSQL = oFilter.getSQLWhere();
        }


        public void setHavingSQL(string cSQL)
        {
            cHavingSQL = cSQL;
        }

        public void setTopLimit(int nNum)
        {
            nTopLimit = nNum;
        }



        public void setOrderBySQL(string cSQL)
        {
            cOrderBySQL = cSQL;
        }

        public void setGroupBySQL(string cSQL)
        {
            cGroupBySQL = cSQL;
        }

        public int getDataCount(string cListViewName)
        {
            int nCount = 0;
            // Counts the fully substituted query, ORDER BY included, which the TOP 100 PERCENT
            // from replaceSQL allows inside the derived table.
            string cSQL = replaceSQL(cFrameSQL, cSelectSQL, cWhereSQL, cJoinSQL, cGroupBySQL, cHavingSQL);

            cSQL = string.Format("SELECT COUNT(*) FROM \r\n(\r\n{0}\r\n) \r\ncountTable", cSQL);

            if (!string.IsNullOrEmpty(cTempTable))
                cSQL = string.Format("{1}\r\n{0}", cSQL, cTempTable); //TemporäreTabelle für diese Session anlegen

            string cCountMaster = DB.getScalar(cSQL, aParameter);

            if (!string.IsNullOrEmpty(cCountMaster))
            {
                // TryParse leaves nCount at 0 for text that is not an integer, as for a null or
                // empty result.
                int.TryParse(cCountMaster, out nCount);
            }

            // Example: limit 50 and 120 matching rows give 50; limit 0 returns all 120.
            if (nTopLimit > 0)
            {
                return Math.Min(nTopLimit, nCount);
            }

            return nCount;
        }

        /// <summary>
        /// Works on the cFrameSQL parameter, not the field of the same name. string.Replace swaps
        /// every occurrence, and a null join removes #JOIN#. TOP 100 PERCENT is added because SQL
        /// Server rejects ORDER BY inside a derived table or CTE without TOP, and the callers wrap
        /// the result that way.
        /// </summary>
        public string replaceSQL(string cFrameSQL, string cSelect, string cWhere, string cJoin, string cGroupBy, string cHaving, bool Summary = false)
        {
            try
            {
                string cSQL = cFrameSQL;
                cSQL = cSQL.Replace("#SELECT#", "SELECT TOP 100 PERCENT " + cSelect);
                cSQL = cSQL.Replace("#JOIN#", cJoin);

                #region Where:
                if (string.IsNullOrEmpty(cWhere))
                {
                    // 1=1 keeps the WHERE clause valid when no condition is set.
                    cSQL = cSQL.Replace("#WHERE#", "WHERE 1=1 ");
                }
                else
                {
                    cSQL = cSQL.Replace("#WHERE#", "WHERE " + cWhere + " ");
                }
                #endregion

                #region GroupBy:
                if (string.IsNullOrEmpty(cGroupBy))
                {
                    cSQL = cSQL.Replace("#GROUPBY#", "");
                }

                else
                {
                    cSQL = cSQL.Replace("#GROUPBY#", "GROUP BY " + cGroupBy);
                }
                #endregion

                #region Having:
                if (string.IsNullOrEmpty(cHaving))
                {
                    cSQL = cSQL.Replace("#HAVING#", "");
                }

                else
                {
                    cSQL = cSQL.Replace("#HAVING#", "HAVING " + cHaving + " ");
                }
                #endregion

                #region OrderBy:

                // Summaries drop the ordering entirely; otherwise the override beats cOrderBySQL.
                if (Summary)
                {
                    cSQL = cSQL.Replace("#ORDERBY#", "");
                }
                else if (!string.IsNullOrEmpty(cOrderBySQLOverride))
                {
                    cSQL = cSQL.Replace("#ORDERBY#", "ORDER BY " + cOrderBySQLOverride);
                }
                else
                {
                    if (string.IsNullOrEmpty(cOrderBySQL))
                        cSQL = cSQL.Replace("#ORDERBY#", "");
                    else
                    {
                        // Keeps only the expression before the alias plus a direction and writes
                        // that back to cOrderBySQL, so the next call sees the trimmed form.
                        // Example: 't0.Name as c1 desc' becomes 't0.Name DESC', 't0.Name as c1'
                        // becomes 't0.Name ASC'.
                        if (cOrderBySQL.ToLower().Contains(" as "))
                        {
                            string cAscDesc = cOrderBySQL.ToLower().Contains(" desc") ? " DESC" : " ASC";
                            cOrderBySQL = cOrderBySQL.Substring(0, cOrderBySQL.ToLower().IndexOf(" as ")) + cAscDesc;

                        }

                        cSQL = cSQL.Replace("#ORDERBY#", "ORDER BY " + cOrderBySQL);
                    }
                }
                #endregion 


                return cSQL;
            }
            catch (System.Exception)
            {
                //Wenn es genug Spalten gibt, dann fällt auch keine Exception
                //Falls es in setActiveFilter aber noch spalten gibt, die im Sqlhandler aber nichtmehr angezeigt werden, dann schlägt das replaceSQL fehl.
                return "";
            }
        }

        public DataRow getSummaryData(string cSQLOuterSelect, string cSQLInnerSelect, string cSQLGroupBy, string cListViewName)
        {
            // Summary=true emits no ORDER BY, and the given inner select and group-by replace the
            // stored ones; no temp-table SQL is prepended here.
            string cSQL = replaceSQL(cFrameSQL, cSQLInnerSelect, cWhereSQL, cJoinSQL, cSQLGroupBy, cHavingSQL, true);

            cSQL = "SELECT " + cSQLOuterSelect + " FROM (" + cSQL + ") countTable";

            DataRow oDataRow = DB.getSingleDataRow(cSQL, aParameter);

            return oDataRow;
        }

        public void SetTempTable(string cTempTable)
        {
            // Prepended to the queries of getDataCount and fillDataSet only.
            this.cTempTable = cTempTable;
        }

        /// <summary>
        /// Mapping einer Farbe zu einem Wert bzw zu nSort (c0 = 0, c1 = 1 usw.) Zeile zeichnen und Sortierung auch über die Spalten c0, c1
        /// </summary>
        /// <param name="nSort"></param>
        /// <param name="dColors"></param>
        public void addColorMapping(int nSort, Dictionary<string, Color> dColors)
        {
            // Keeps the dictionary by reference; mappings are appended, so a repeated nSort adds a
            // second entry.
            alColorMapping.Add(new cylatroSQLHandlerColorMapping(nSort, dColors));
        }

        /// <summary>
        /// Funzt nur für farbliche Bhandlung eine Spalte ab c0 d.h. nSort=0
        /// </summary>
        /// <param name="nSort"></param>
        /// <param name="lSubColors"></param>
        public void addColorMapping(int nSort, List<cylatroListViewExSubColorObject> lSubColors)
        {
            Dictionary<string, Color> dSubColors = new Dictionary<string, Color>();
            foreach (cylatroListViewExSubColorObject obj in lSubColors)
            {
                // Dictionary.Add throws ArgumentException for two objects with the same Wert and
                // ArgumentNullException for a null Wert.
                dSubColors.Add(obj.Wert, obj.color);
            }

            alColorMapping.Add(new cylatroSQLHandlerColorMapping(nSort, dSubColors));
        }

        /// <summary>
        /// Hintergrundfarbe für nSort=c1, c2 etc.  
        /// </summary>
        /// <param name="nSort"></param>
        /// <param name="oColor"></param>
        public void addBackgroundColorMapping(int nSort, System.Drawing.Color oColor)
        {
            // Changes only the first mapping with a matching Sort; with none the call does
            // nothing, so it has to follow addColorMapping for that nSort.
            foreach (cylatroSQLHandlerColorMapping item in alColorMapping)
            {
                if (item.Sort == nSort)
                {
                    item.BackgroundColor = oColor;
                    break;
                }
            }
        }



        public void clearColorMapping()
        {
            alColorMapping.Clear();
        }

        /// <summary>
        /// Wählt die Sortierung den ersten Spalten aus.
        /// auch Voraussetzung für die Zwischensumme.
        /// </summary>
        /// <param name="nIndexFrom">Index, ab dem Rows geholt werden um die Perfomance zu steigern</param>
        /// <param name="nCount">Wieviele rows pro Call maximal geladen werden</param>
        public void fillDataSet(cylatroDataSetEx oDataSet, int nIndexFrom, int nCount, string cOuterOrderBy, List<cylatroListViewExHeader> lHeader, List<cylatroListViewExColor> lColors, string cListViewName, Type t = null)
        {
            // Each comma-separated item keeps its alias after the last ' AS ' and a normalized
            // direction, and the items are rejoined with ' ,'. Example: 't0.Name AS c1
            // desc,t1.Date AS c2' gives 'c1 DESC ,c2'.
            string[] arrcOrderBy = cOuterOrderBy.Split(',');
            String cOrderBySQLAlias;

            // Runs before cOrderBySQL is reset, so the inner ORDER BY uses the value left by
            // setOrderBySQL or the previous call; the rebuilt alias list then stays in cOrderBySQL
            // for later calls.
            string cSQL = replaceSQL(cFrameSQL, cSelectSQL, cWhereSQL, cJoinSQL, cGroupBySQL, cHavingSQL);
            cOrderBySQL = "";

            foreach (string item in arrcOrderBy)
            {
                cOrderBySQLAlias = item;

                if (cOrderBySQLAlias.LastIndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) > 0)
                    cOrderBySQLAlias = cOrderBySQLAlias.Substring((cOrderBySQLAlias.LastIndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) + 4));

                // ' asc' is tested before ' desc'; the text before the first match is kept,
                // trimmed, and the direction is appended in upper case.
                if (cOrderBySQLAlias.ToLower().Contains(" asc"))
                {
                    cOrderBySQLAlias = cOrderBySQLAlias.Substring(0, cOrderBySQLAlias.ToLower().IndexOf(" asc"));
                    cOrderBySQLAlias = cOrderBySQLAlias.Trim();
                    cOrderBySQLAlias += " ASC";

                }
                else if (cOrderBySQLAlias.ToLower().Contains(" desc"))
                {
                    cOrderBySQLAlias = cOrderBySQLAlias.Substring(0, cOrderBySQLAlias.ToLower().IndexOf(" desc"));
                    cOrderBySQLAlias = cOrderBySQLAlias.Trim();
                    cOrderBySQLAlias += " DESC";
                }

                if (!string.IsNullOrEmpty(cOrderBySQL))
                    cOrderBySQL += " ,";

                cOrderBySQL += cOrderBySQLAlias;
            }


            string cTopLimit = "";

            if (nTopLimit > 0)
            {
                //AnzahlTop Rows setzen
                cTopLimit = string.Format("TOP({0})", nTopLimit);
            }

            // Outer ordering is the override if set, else the alias list built above.
            if (!string.IsNullOrEmpty(cOrderBySQLOverride))
            {
                cOuterOrderBy = cOrderBySQLOverride;
            }
            else
            {
                cOuterOrderBy = cOrderBySQL;
            }

            // Table prefixes are removed because the outer query reads from OuterResult, where
            // only column names are in scope.
            if (cOuterOrderBy.IndexOf(".") > -1)
            {
                if (cOuterOrderBy.IndexOf("len(") > -1) //Muss als Double sortiert werden
                {
                    // Rewrites the len( call and then the next comma part. Example: 'len(t0.Code),
                    // t0.Code' becomes 'len(Code), t0.Code' and then 'len(Code),Code'.
                    cOuterOrderBy = cOuterOrderBy.Substring(0, cOuterOrderBy.IndexOf('(') + 1) +  cOuterOrderBy.Substring(cOuterOrderBy.IndexOf('.') + 1);
                    cOuterOrderBy = cOuterOrderBy.Substring(0, cOuterOrderBy.IndexOf(',') + 1) + cOuterOrderBy.Substring(cOuterOrderBy.IndexOf('.') + 1);
                }
                else
                {
                    // Each comma part loses everything up to its first dot, and parts without a
                    // dot stay as they are. Example: 't0.Name DESC,t1.Date' becomes 'Name
                    // DESC,Date'.
                    cOuterOrderBy = string.Join(",", Array.ConvertAll(cOuterOrderBy.Split(','), s => s.Substring(s.IndexOf('.') + 1)));
                }
            }

            // Keeps rows whose rownum is above nIndexFrom and at most nIndexFrom + nCount;
            // nIndexFrom 100 and nCount 50 return rows 101 to 150.
            string cResultSQL = string.Format("WITH OuterResult AS \r\n(\r\n    {0}\r\n),\r\n" +
                                        "  Result2 AS \r\n(\r\n    SELECT {1} *, row_number() OVER (ORDER BY {2}) AS rownum FROM OuterResult\r\n) " + "\r\n" +
                                        "  SELECT * FROM Result2 WHERE rownum > {3} AND rownum <= ( {3} + {4} )",
                                        cSQL,cTopLimit,cOuterOrderBy,nIndexFrom,nCount);

            if (!string.IsNullOrEmpty(cTempTable))
                cResultSQL = string.Format("{1}\r\n{0}", cResultSQL, cTempTable); //TemporäreTabelle für diese Session anlegen

            cylatroObjectList<cylatroObject> oObjectList = new cylatroObjectList<cylatroObject>();
            // The page is loaded with aParameter and passed to the data set, with t handed through
            // to its fill.
            oObjectList.fillListFromDB(cResultSQL, false, aParameter);

            oDataSet.fill<cylatroObject>(oObjectList, false, t);

        }
    }

    /// <summary>
    /// Klasse zur Farbzuordnung.
    /// </summary>
    public class cylatroSQLHandlerColorMapping
    {
        /// <summary>
        /// Maps a column value, as text, to its color.
        /// </summary>
        public Dictionary<string, Color> dColors = new Dictionary<string, Color>();
        /// <summary>
        /// Color.Empty until addBackgroundColorMapping sets it.
        /// </summary>
        private Color oBackgroundColor;
        /// <summary>
        /// Key that addBackgroundColorMapping matches against.
        /// </summary>
        private int nSort;

        public cylatroSQLHandlerColorMapping(int nSort, Dictionary<string, Color> dColors)
        {
            this.nSort = nSort;
            this.dColors = dColors;
        }

        public int Sort
        {
            get { return nSort; }
            set { nSort = value; }
        }

        public Color BackgroundColor
        {
            get { return oBackgroundColor; }
            set { oBackgroundColor = value; }
        }
    }
}
