using System.Windows.Forms;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// <para>Hinterlegung der SQL-Anweisungen, die beim Überladen des Datenbestandes genutzen wird.</para>
    /// </summary>
    public class cylatroListViewExSQLOverfillMember
    {
        /// <summary>
        /// <para>SQL, um aus einem Feld im SELECT heraus die realen Felder (respektive den Aggegraten) für das GROUP BY hinterlegen zu können.</para>
        /// </summary>
        private string cSQL = "";
        /// <summary>
        /// <para>Hinterlegt, ob dieses SQL das hinterlegte Feld eindeutig identifiziert</para>
        /// </summary>
        private bool bSQLPK;
        /// <summary>
        /// <para>Hinterlegt, ob dieses SQL das hinterlegte Feld ein Aggregat ist.</para>
        /// </summary>
        private bool bSQLAggregation;
        /// <summary>
        /// <para>Kapselt die Datensätze der ListView, die zu diesem Member gehören anhand der internen ID des Headers</para>
        /// <para>Die ist die einzige Möglichkeit, diesen Zusammenhang aufrecht zu erhalten, da der Header auch als Text doppelt vorkommen kann</para>
        /// </summary>
        private int nHeaderID;

        /// <summary>
        /// <para>Liefert das hinterlegte SQL</para>
        /// </summary>
        public string SQL { get => cSQL; set => cSQL = value; }

        /// <summary>
        /// <para>Liefert das hinterlegte SQL ohne einen evt. hinterlegten Alias.</para>
        /// </summary>
        public string SQLGroubBy { get => getGroupbySQL(); }
        /// <summary>
        /// <para>Liefert das hinterlegte SQL</para>
        /// </summary>
        public string SQLOrderBy { get => getOrderbySQL(); }
        /// <summary>
        /// <para>Liefert das hinterlegte SQL und interpretiert es als Verknüpfung (APLIAS) auf einer anderen Tabelle</para>
        /// </summary>
        public string SQLOuterOrderBy => getOrderbySQL(true);

        /// <summary>
        /// <para>Liefert, ob das hinterlegte SQL des <see cref="cylatroListViewExSQLOverfillMember"/> das hinterlegte Feld eindeutig identifiziert</para>
        /// </summary>
        public bool PK { get => bSQLPK; set => bSQLPK = value; }
        /// <summary>
        /// <para>Liefert, ob das hinterlegte SQL des <see cref="cylatroListViewExSQLOverfillMember"/> das hinterlegte Feld ein Aggregat ist.</para>
        /// </summary>
        public bool SQLAggregation { get => bSQLAggregation; set => bSQLAggregation = value; }

        /// <summary>
        /// <para>Hinterlegt <see cref="cylatroListViewExSQLOverfillMember"/> den Header, um anhand der internen ID die Daten aus der ListView verknüpfen zu können.</para>
        /// </summary>
        public int HeaderID { get => nHeaderID; set => nHeaderID = value; }

        /// <summary>
        /// <para>Instanziiert <see cref="cylatroListViewExSQLOverfillMember"/> mit dem Wert <paramref name="SQL"/> und <paramref name="PK"/> sowie <paramref name="Aggregation"/></para>
        /// </summary>
        /// <param name="SQL">Das SQL, mit dem das Bindungsfeld instanziiert wird.</param>
        /// <param name="PK">Angabe, ob das SQL das hinterlegte Feld eindeutig identifiziert.</param>
        /// <param name="Aggregation">Angabe, ob das SQL das hinterlegte Feld ein Aggregat ist</param>
        /// <param name="nHeaderID">Das eindeutige Key-Feld des Headers, in dem im Kontext die Daten hinterlegt sind.</param>
        public cylatroListViewExSQLOverfillMember(string SQL, bool PK = false, bool Aggregation = false, int nHeaderID = 0)
        {
            // Trimming makes the StartsWith and alias checks below see the expression's real first
            // character; a null SQL throws here.
            cSQL = SQL.Trim();
            bSQLPK = PK;
            bSQLAggregation = Aggregation;
            this.nHeaderID = nHeaderID;
        }

        /// <summary>
        /// <para>Gibt das hinterlegte SQL des <see cref="cylatroListViewExSQLOverfillMember"/> ohne einen evt. Alias zurück.</para>
        /// </summary>
        /// <returns></returns>
        internal string getGroupbySQL()
        {
            // Case-insensitive alias check: "t.Name AS Bez" returns "t.Name". An aliased
            // expression with no dot, or a quoted '' literal, gives "" because it has no real
            // column to group by.
            if (cSQL.ToLower().Contains(" as "))
            {
                if (cSQL.StartsWith("''"))
                {
                    return "";
                }
                else if (cSQL.Contains("."))
                {
                    // Last " as " is used so an inner "as" such as in CAST(x AS int) stays in the
                    // group expression.
                    int nLastIndexOfSpace = cSQL.ToLower().LastIndexOf(" as ");
                    return cSQL.Substring(0, nLastIndexOfSpace);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return cSQL;
            }
            //Wenn es kein den Aleas-Character enthält, ist die Datenbankspalte identisch zum Header-Text in der Listview
        }

        /// <summary>
        /// <para>Schlüsselt das aktuelle <see cref="cylatroListViewExSQLOverfillMember"/> auf.</para>
        /// </summary>
        /// <returns>Der Schlüssel des <see cref="cylatroListViewExSQLOverfillMember"/></returns>
        internal string getOrderbySQL(bool OuterOrderBy = false)
        {
            if (OuterOrderBy)
            {
                //Hinterlegte SQLs (<see cref="SQLOverfillMember"/>) in einem "Alias" tragen
                //Neither QSL Server nor Accoss is willing to order by aliases.Try subqueries instead:

                // SELECT * FROM (
                //   SELECT HL_KOMPLETT.Artikelnummer AS Artikelnummer...
                //   ) AS HL_KOMPLETT GROUP BY Artikelnummer
                if (cSQL.IndexOf('.') > -1)
                {
                    return cSQL.Substring(cSQL.IndexOf('.') + 1, cSQL.Length - (cSQL.IndexOf('.') + 1));
                }
                else
                {
                    return cSQL;
                }
            }
            else
            {
                return cSQL;
            }
        }
    }
}
