/*
 * Loads every row of tSpracheUsed ordered by kSprache. It wraps each row in its own dbSpracheused
 * filled from that row and returns them in an untyped ArrayList.
 */
using System.Collections;
using System.Data;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tSpracheUsed: eine verwendete Sprache.
    /// </summary>
    public class dbSpracheused : cylatroObject
    {
        public dbSpracheused()
            : base("tSpracheUsed", "kSprache")
        {
        }

        /// <summary>Alle verwendeten Sprachen.</summary>
        public ArrayList fetchAll()
        {
            // With no rows the result is an empty list. Callers must cast each element to
            // dbSpracheused.
            DataTable oZeilen = DB.getDataRows("SELECT * FROM tSpracheUsed ORDER BY kSprache");
            var lSprachen = new ArrayList();
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                var oSprache = new dbSpracheused();
                oSprache.fillFromDataRow(oZeile);
                lSprachen.Add(oSprache);
            }
            return lSprachen;
        }
    }
}
