using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec
{
    /// <summary>
    /// Ein Datensatz einer Tabelle, beschrieben durch seine Spalten (<see cref="DBSpalte"/>).
    /// </summary>
    public class DBObjekt
    {
        public DBObjekt()
        {
            Rows = new List<DBSpalte>();
        }

        /// <summary>Name der Tabelle.</summary>
        public string Table { get; set; }

        /// <summary>Die Spalten in der Reihenfolge, in der sie angelegt wurden.</summary>
        public List<DBSpalte> Rows { get; }

        /// <summary>Name der Tabelle (<see cref="Table"/>).</summary>
        public string getTablename()
        {
            return Table;
        }

        /// <summary>Die Spalten (<see cref="Rows"/>).</summary>
        public List<DBSpalte> getRows()
        {
            return Rows;
        }

        protected DBSpalte getSpalte(string cName)
        {
            DBSpalte oSpalte = Rows.FirstOrDefault(s => string.Equals(s.getName(), cName, StringComparison.OrdinalIgnoreCase));
            if (oSpalte == null)
                throw new ArgumentException("Die Spalte " + cName + " gibt es in " + Table + " nicht.", nameof(cName));
            return oSpalte;
        }

        public void set(string cName, object oWert)
        {
            getSpalte(cName).setWert(oWert);
        }

        /// <summary>Der Wert als Text; null, wenn er nicht gesetzt oder NULL ist.</summary>
        public string get(string cName)
        {
            object oWert = getSpalte(cName).getWert();
            return oWert == null || oWert == DBNull.Value ? null : Convert.ToString(oWert, System.Globalization.CultureInfo.InvariantCulture);
        }

        public int getInt(string cName)
        {
            string cWert = get(cName);
            return string.IsNullOrEmpty(cWert) ? 0 : Convert.ToInt32(cWert, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Übernimmt die Werte der Spalten, die die Zeile enthält.</summary>
        public void fillFromDataRow(DataRow oRow)
        {
            foreach (DBSpalte oSpalte in Rows)
            {
                if (oRow.Table.Columns.Contains(oSpalte.getName()))
                    oSpalte.setWert(oRow[oSpalte.getName()]);
            }
        }

        /// <summary>
        /// Schreibt die gesetzten Spalten als neue Zeile. Gibt die Zahl der geschriebenen Zeilen zurück,
        /// mit <paramref name="bIdentityZurueck"/> den neuen Identity-Wert der Tabelle.
        /// </summary>
        public int insert(bool bIdentityZurueck)
        {
            List<DBSpalte> lSpalten = Rows.Where(s => s.WertGesetzt).ToList();
            string cSQL = "INSERT INTO " + Table + " (" + string.Join(", ", lSpalten.Select(s => "[" + s.getName() + "]")) + ") VALUES ("
                + string.Join(", ", lSpalten.Select((s, i) => "@p" + i)) + ")";
            pelriTix[] aParameter = lSpalten.Select((s, i) => new pelriTix("@p" + i, s.getWert())).ToArray();
            if (!bIdentityZurueck)
                return DB.executeCommandSQL(cSQL, aParameter);
            string cId = DB.getScalar(cSQL + "; SELECT SCOPE_IDENTITY()", aParameter);
            return string.IsNullOrEmpty(cId) ? 0 : Convert.ToInt32(Convert.ToDecimal(cId));
        }
    }
}
