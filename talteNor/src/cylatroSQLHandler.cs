/*
 * Builds SQL Server queries from a frame template by replacing #SELECT#, #JOIN#, #WHERE#,
 * #GROUPBY#, #HAVING# and #ORDERBY# with fragments stored through the setters, then turns the
 * returned rows into cylatroDataRow objects itself. Each row is read by position: one key column
 * per lPKSQL entry, then nNumHeaderSQLs display cells, then nNumColorsSQLs color columns, each
 * decoded through the alColorMapping entry at the same position. fillDataSet pages with
 * row_number, fillDataRow reloads rows by key values, getDataCount counts, and getSummaryData
 * aggregates. Queries go out without parameters, and replaceSQL rewrites cOrderBySQL as a side
 * effect.
 */
using System;
using System.Collections.Generic;
using prireTec;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Globalization;
using privaNix;

namespace talteNor
{
    public class cylatroSQLHandler 
    {
        private string cFrameSQL = null;
        private string cSelectSQL = null;      // Mehrere, optional nach #FROM#
        private string cJoinSQL = null;        // geht auch mehrfach von #JOIN# <join sql> 
        private string cWhereSQL = null;       // von #WHERE# von #SELECT#
        private string cHavingSQL = null;      // von #HAVING# von #SELECT#
        private string cOrderBySQL = null;     // von #ORDERBY# von #SELECT#
        private string cGroupBySQL = null;     // von #GROUPBY# von #SELECT#
        private string cPKSQL = null;          // Zusammengebrauter PK
        /// <summary>
        /// 0 or less means no limit; above 0 it caps getDataCount and adds TOP(n) in the paged
        /// fillDataSet.
        /// </summary>
        private int nTopLimit = 0;
        private int nNumHeaderSQLs = 0;        // Anzahl an Überschriftenzellen
        private int nNumColorsSQLs = 0;        // Anzahl an Color Felder

        List<string> lPKSQL = new List<string>();     // t0.ID as PK0, t2.Name as PK1 --> muss am anfang von <select sql> stehen
        List<string> lOptSQL = new List<string>();    // Kein Aliasname

        /// <summary>
        /// Used by position: the n-th color column of a row is decoded with the n-th entry.
        /// </summary>
        ArrayList alColorMapping = new ArrayList();

        public cylatroSQLHandler(string cFrameSQL, List<string> lSQL) : this(cFrameSQL)
        {
            lOptSQL = lSQL;
        }

        public cylatroSQLHandler(string cFrameSQL)
        {
            this.cFrameSQL = cFrameSQL;
        }

        public cylatroSQLHandler()
        {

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

        public void setWhereSQL(string cSQL)
        {
            cWhereSQL = cSQL;
        }

        public void setPK(List<string> lSQL)
        {
            // Keeps the caller's list by reference; its Count fixes how many leading columns are
            // read as key values, and cPKSQL feeds the GROUP BY in getSummaryData. Example:
            // entries a and b give 'a, b'.
            lPKSQL = lSQL;
         
            // Hier den PK Text für Gruppierungen zusammenbauen
            cPKSQL = "";
            int nIdx = 0;
            foreach (string item in lPKSQL)
            {
                if (nIdx > 0)
                    cPKSQL += ", ";
                cPKSQL += item;
                nIdx++;

            }
        }



        public void setHavingSQL(string cSQL)
        {
            cHavingSQL = cSQL;
        }


        public void setJoinSQL(string cSQL)
        {
            cJoinSQL = cSQL;
        }

        public void setTopLimit(int nNum)
        {
            nTopLimit = nNum;
        }

        public void setWhereSQL(cylatroFilter filter)
        {
            // Reads the filter's clause once; later filter changes need another call.
            cWhereSQL = filter.getSQLWhere();
        }



        public void setOrderBySQL(string cSQL)
        {
            cOrderBySQL = cSQL;
        }

        public void setGroupBySQL(string cSQL)
        {
            cGroupBySQL = cSQL;
        }

        /// <summary>
        /// Exceptions reach the caller. Uses the cFrameSQL parameter, string.Replace swaps every
        /// occurrence, and a null join removes #JOIN#. TOP 100 PERCENT lets SQL Server accept the
        /// ORDER BY once the result is wrapped as a derived table or CTE.
        /// </summary>
        public string replaceSQL(string cFrameSQL, string cSelect, string cWhere, string cJoin, string cGroupBy, string cHaving)
        {
            string cSQL = cFrameSQL;

            cSQL = cSQL.Replace("#SELECT#", "SELECT TOP 100 PERCENT " + cSelect);
            cSQL = cSQL.Replace("#JOIN#", cJoin);

            if (string.IsNullOrEmpty(cWhere))
            {
                cSQL = cSQL.Replace("#WHERE#", "WHERE 1=1 ");
            }
            else
            {
                cSQL = cSQL.Replace("#WHERE#", "WHERE " + cWhere + " ");
            }

            if (string.IsNullOrEmpty(cGroupBy))
            {
                cSQL = cSQL.Replace("#GROUPBY#", "");
            }

            else
            {
                cSQL = cSQL.Replace("#GROUPBY#", "GROUP BY " + cGroupBy);
            }

            if (string.IsNullOrEmpty(cHaving))
            {
                cSQL = cSQL.Replace("#HAVING#", "");
            }

            else
            {
                cSQL = cSQL.Replace("#HAVING#", "HAVING " + cHaving + " ");
            }


            if (string.IsNullOrEmpty(cOrderBySQL))
                cSQL = cSQL.Replace("#ORDERBY#", "");
            else
            {
                // When the ordering names PKtmp but the select list does not, the whole select
                // list becomes the ORDER BY.
                if (cOrderBySQL.Contains("PKtmp") && !cSelect.Contains("PKtmp"))
                {
                    cSQL = cSQL.Replace("#ORDERBY#", "ORDER BY " + cSelect);
                }
                else
                {
                    // Keeps the text after the first ' as ' and writes it back to cOrderBySQL, so
                    // later calls and fillDataSet see the alias. Example: 't0.Name as c1 desc'
                    // becomes 'c1 desc'.
                    if (!string.IsNullOrEmpty(cOrderBySQL) && cOrderBySQL.ToLower().IndexOf(" as ")>0)
                        cOrderBySQL = cOrderBySQL.Substring(cOrderBySQL.ToLower().IndexOf(" as ") + 4);

                    cSQL = cSQL.Replace("#ORDERBY#", "ORDER BY " + cOrderBySQL);
                }
            }

            return cSQL;

        }

        public int getDataCount()
        {
            string cSQL = replaceSQL(cFrameSQL, cSelectSQL, cWhereSQL, cJoinSQL, cGroupBySQL, cHavingSQL);
            cSQL = "SELECT COUNT(*) FROM (" + cSQL + ") countTable";

            string cCount = DB.getScalar(cSQL);
            // Debug.WriteLine writes only in DEBUG builds.
            Debug.WriteLine(cSQL);
            int nCount = 0;
            // Convert.ToInt32 throws FormatException for a non-empty result that is not an
            // integer; null or empty gives 0. A positive limit caps the count, e.g. limit 50 and
            // 120 rows give 50.
            if (cCount != null && cCount != "")
                nCount = Convert.ToInt32(cCount);

            if (nTopLimit > 0)
            {
                return Math.Min(nTopLimit, nCount);
            }

            return nCount;
        }

        /// <summary>
        /// Reloads the rows matching the key values in dPK, with this WHERE taking the place of the
        /// stored cWhereSQL, and adds every returned row at index nIndexFrom. Enumeration order
        /// does not matter because the conditions are joined with AND.
        /// </summary>
        public void fillDataRow(cylatroDataSet oDataSet, int nIndexFrom, Dictionary<string, string> dPK)
        {
            string cWhere = "";
            int nCount = 0;
            IDictionaryEnumerator i = dPK.GetEnumerator();
            
            while (i.MoveNext())
            {
                if (nCount > 0)
                    cWhere += " AND ";
                          
                string pk = i.Key.ToString();


                // A column name that, after the first dot, starts with c or d is always compared
                // as quoted text with single quotes doubled. Others compare as a bare number when
                // the value parses as an invariant-culture decimal with optional sign and point,
                // else as quoted text. Example: t0.ID 42 and t0.cName A'B give t0.ID=42 AND
                // t0.cName='A''B'; 1,000 is quoted since thousands separators are not allowed.
                if (pk.Substring( pk.IndexOf(".")+1).StartsWith("c") || pk.Substring(pk.IndexOf(".") + 1).StartsWith("d"))
                {
                    cWhere += i.Key.ToString() + "='" + i.Value.ToString().Replace("'", "''") + "'";
                }
                else
                {
                    string cValue = i.Value.ToString();
                    decimal nValue;
                    if (decimal.TryParse(cValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out nValue))
                        cWhere += i.Key.ToString() + "=" + cValue;
                    else
                        cWhere += i.Key.ToString() + "='" + cValue.Replace("'", "''") + "'";
                }

                nCount++;
            }

            string cSQL = replaceSQL(cFrameSQL, cSelectSQL, cWhere, cJoinSQL, cGroupBySQL, cHavingSQL);

            DataTable dt = prireTec.DB.getDataRows(cSQL);

            // Columns 0 to nX-1 are key values, the next nNumHeaderSQLs are display cells, and the
            // color columns follow.
            int nX = lPKSQL.Count;

            foreach (DataRow row in dt.Rows)
            {
                cylatroDataRow oDataRow = new cylatroDataRow();

                for (int r = 0; r < nX; r++)
                {
                    oDataRow.addPK(lPKSQL[r], row[r].ToString());
                }

                for (int r = nX; r < (nX + nNumHeaderSQLs); r++)
                {
                    cylatroDataCell oDataCell = new cylatroDataCell(row[r].ToString());
                    oDataRow.AddCell(oDataCell);

                }

                for (int r = nNumHeaderSQLs + nX; r < (nX + nNumHeaderSQLs + nNumColorsSQLs); r++)
                {
                    string cColorValue = row[r].ToString();
                    // Example: 1 key, 3 cells and 2 color columns put colors at 4 and 5, and
                    // column 5 uses alColorMapping[1]. Empty values, DBNull included, and color
                    // columns without a mapping are skipped.
                    if (cColorValue.Length > 0 && r - nNumHeaderSQLs - nX < alColorMapping.Count)
                    {
                        cylatroSQLHandlerColorMapping oColorMapping = (cylatroSQLHandlerColorMapping)alColorMapping[r - nNumHeaderSQLs - nX];
                        // Sort -1 colors the whole row, and only for a known value. Any other Sort
                        // colors that cell with the mapped color, or with BackgroundColor for an
                        // unknown value, which is Color.Empty unless addBackgroundColorMapping set
                        // it.
                        if (oColorMapping.Sort == -1)
                        {
                            if (oColorMapping.dColors.ContainsKey(cColorValue))
                            {
                                oDataRow.setColor(oColorMapping.dColors[cColorValue]);
                            }
                        }
                        else
                        {
                            if (oColorMapping.dColors.ContainsKey(cColorValue))
                            {
                                oDataRow.setColorAtCell(oColorMapping.dColors[cColorValue], oColorMapping.Sort);
                            }
                            else
                            {
                                oDataRow.setColorAtCell(oColorMapping.BackgroundColor, oColorMapping.Sort);
                            }

                        }
                    }
                }
                oDataSet.AddDataRow(nIndexFrom, oDataRow);

            }
        }


        /// <summary>
        /// Loads one page of rows, stored from index nIndexFrom, in the order given by cOrderBySQL.
        /// </summary>
        public void fillDataSet(cylatroDataSet oDataSet, int nIndexFrom, int nCount)
        {
            int nX;
            int nDataID = 0;
            string cSQL = replaceSQL(cFrameSQL, cSelectSQL, cWhereSQL, cJoinSQL, cGroupBySQL, cHavingSQL);

            // row_number needs an ORDER BY, so (SELECT NULL) is used when no ordering is set,
            // which leaves the order unspecified. replaceSQL has usually already cut cOrderBySQL
            // to the text after ' as '. Then only the first table prefix in the whole string is
            // dropped, since OuterResult exposes just column names: 't0.Name' becomes 'Name'.
            string cOrderBy = string.IsNullOrEmpty(cOrderBySQL) ? "(SELECT NULL)" : cOrderBySQL;
            if (cOrderBy.IndexOf(" AS ",StringComparison.CurrentCultureIgnoreCase) > 0)
                cOrderBy = cOrderBy.Substring((cOrderBy.LastIndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) + 4));

            cOrderBy = cOrderBy.Substring(cOrderBy.IndexOf('.') + 1);

            string cTopLimit = "";

            if (nTopLimit > 0)
            {
                cTopLimit = "TOP(" + nTopLimit.ToString() + ")";
            }

            // Keeps rows whose rownum is above nIndexFrom and at most nIndexFrom + nCount;
            // nIndexFrom 100 and nCount 50 give rows 101 to 150.
            string cResultSQL =
                                "WITH OuterResult AS (" + cSQL + ")," + "\r\n" +
                                "  Result2 AS (SELECT " + cTopLimit + " *, row_number() OVER (ORDER BY " + cOrderBy + ") AS rownum FROM OuterResult) " + "\r\n" +
                                "  SELECT * FROM Result2 WHERE rownum>" + nIndexFrom.ToString() + " AND rownum<=" + (nIndexFrom + nCount).ToString();

            Debug.WriteLine(cResultSQL);


            DataTable dt = prireTec.DB.getDataRows(cResultSQL);

            nX = lPKSQL.Count;

            foreach (DataRow row in dt.Rows)
            {
                cylatroDataRow oDataRow = new cylatroDataRow();
                
                for (int r = 0; r < nX; r++)
                {
                    oDataRow.addPK(lPKSQL[r], row[r].ToString());
                }

                for (int r = nX; r < (nX + nNumHeaderSQLs); r++)
                {
                    cylatroDataCell oDataCell = new cylatroDataCell(row[r].ToString());
                    oDataRow.AddCell(oDataCell);

                }

                for (int r = nNumHeaderSQLs + nX; r < (nX + nNumHeaderSQLs + nNumColorsSQLs); r++)
                {
                    string cColorValue = row[r].ToString();
                    if (cColorValue.Length > 0 && r - nNumHeaderSQLs - nX < alColorMapping.Count)
                    {
                        cylatroSQLHandlerColorMapping oColorMapping = (cylatroSQLHandlerColorMapping)alColorMapping[r - nNumHeaderSQLs - nX];
                        if (oColorMapping.Sort == -1)
                        {
                            if (oColorMapping.dColors.ContainsKey(cColorValue))
                            {
                                oDataRow.setColor(oColorMapping.dColors[cColorValue]);
                            }
                        }
                        else
                        {
                            if (oColorMapping.dColors.ContainsKey(cColorValue))
                            {
                                oDataRow.setColorAtCell(oColorMapping.dColors[cColorValue], oColorMapping.Sort);
                            }
                            else
                            {
                                oDataRow.setColorAtCell(oColorMapping.BackgroundColor, oColorMapping.Sort);
                            }

                        }
                    }
                }
                // Rows go to consecutive indexes from nIndexFrom: 100, 101 and so on.
                oDataSet.AddDataRow(nDataID + nIndexFrom, oDataRow);
                nDataID++;
            }

        }


        /// <summary>
        /// Reads the first row of the query and gives its columns to the units by position, with
        /// Value and ValueOld set to the same text. A missing row or DBNull gives an empty string;
        /// more units than columns makes row[nIdx] throw.
        /// </summary>
        public void fillDataSet(List<cylatroDataObjectUnit> lDataObjectUnits)
        {
            string cSQL = replaceSQL(cFrameSQL, cSelectSQL, cWhereSQL, cJoinSQL, cGroupBySQL, cHavingSQL);

            DataRow row = prireTec.DB.getSingleDataRow(cSQL);
            int nIdx = 0;

            string cValue;

            foreach (cylatroDataObjectUnit objectUnit in lDataObjectUnits)
            {
                cValue = "";
                if (row != null && row[nIdx] != DBNull.Value)
                {
                    cValue = row[nIdx].ToString();
                }
                objectUnit.Value = cValue;
                objectUnit.ValueOld = cValue;
                nIdx++;

            }
        }

        public DataRow getSummaryData(String cSQLOuterSelect, String cSQLInnerSelect, String cSQLGroupBy)
        {
            // Groups by cPKSQL followed by cSQLGroupBy; a stored cOrderBySQL still orders the
            // inner query, which TOP 100 PERCENT permits.
            string cSQL = replaceSQL(cFrameSQL, cSQLInnerSelect, cWhereSQL, cJoinSQL, cPKSQL + "," + cSQLGroupBy, cHavingSQL);

            cSQL = "SELECT " + cSQLOuterSelect + " FROM (" + cSQL + ") countTable";

            DataRow oDataRow = prireTec.DB.getSingleDataRow(cSQL);
            return oDataRow;
        }

        /// <summary>
        /// Mapping einer Farbe zu einem Wert bzw zu nSort (c0 = 0, c1 = 1 usw.) Zeile zeichnen und Sortierung auch über die Spalten c0, c1
        /// </summary>
        /// <param name="nSort"></param>
        /// <param name="dColors"></param>
        public void addColorMapping(int nSort, Dictionary<string, Color> dColors)
        {
            // Keeps the dictionary by reference and appends, so a repeated nSort adds another
            // entry.
            alColorMapping.Add(new cylatroSQLHandlerColorMapping(nSort, dColors));
        }

        /// <summary>
        /// Funzt nur für farbliche Bhandlung eine Spalte ab c0 d.h. nSort=0
        /// </summary>
        /// <param name="nSort"></param>
        /// <param name="lSubColors"></param>
        public void addColorMapping(int nSort, List<cylatroListViewSubColorObject> lSubColors)
        {
            Dictionary<string, Color> dSubColors = new Dictionary<string, Color>();
            foreach(cylatroListViewSubColorObject obj in lSubColors)
            {
                // Two objects with the same Wert make Dictionary.Add throw ArgumentException.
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
            // Only the first mapping with that Sort is changed; with none the call does nothing,
            // so it must follow addColorMapping.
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
        /// Klasse zur Farbzuordnung.
        /// </summary>
        class cylatroSQLHandlerColorMapping
        {
            public Dictionary<string, Color> dColors = new Dictionary<string, Color>();
            /// <summary>
            /// Color.Empty until addBackgroundColorMapping sets it; used for cells whose value has
            /// no entry in dColors.
            /// </summary>
            private Color oBackgroundColor;
            /// <summary>
            /// -1 colors the whole row; any other value is the cell index passed to setColorAtCell.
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
}
