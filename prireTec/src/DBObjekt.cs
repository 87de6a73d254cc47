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

        /// <summary>Hängt eine Spalte an.</summary>
        public void addRow(DBSpalte oSpalte)
        {
            Rows.Add(oSpalte);
        }

        /// <summary>
        /// Setzt den Wert der Spalte. Ein Objekt ohne Tabelle (nur im Speicher, aus <see cref="addRow"/>) legt eine Spalte,
        /// die es noch nicht hat, dabei an.
        /// </summary>
        public void set(string cName, object oWert)
        {
            if (Table == null && !Rows.Any(s => string.Equals(s.getName(), cName, StringComparison.OrdinalIgnoreCase)))
                addRow(new DBSpalte(cName, "", 0, false, false, true));
            getSpalte(cName).setWert(oWert);
        }

        /// <summary>Der Wert als Text; leer, wenn er nicht gesetzt oder NULL ist.</summary>
        public string get(string cName)
        {
            object oWert = getSpalte(cName).getWert();
            return oWert == null || oWert == DBNull.Value ? "" : Convert.ToString(oWert, System.Globalization.CultureInfo.InvariantCulture);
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

        /// <summary>Lädt die Zeile, deren Spalte <paramref name="cName"/> den Wert hat; false, wenn es keine gibt.</summary>
        public bool select(string cName, object oWert)
        {
            return selectWhere(new[] { cName }, new[] { oWert });
        }

        /// <summary>Lädt die Zeile, deren zwei Spalten die schon gesetzten Werte haben; false, wenn es keine gibt.</summary>
        public bool select2PK(string cName1, string cName2)
        {
            return selectWhere(new[] { cName1, cName2 }, new[] { getSpalte(cName1).getWert(), getSpalte(cName2).getWert() });
        }

        private bool selectWhere(string[] aNamen, object[] aWerte)
        {
            DataTable oZeilen = DB.getDataRows("SELECT * FROM " + Table + " WHERE " + string.Join(" AND ", aNamen.Select((c, i) => "[" + c + "] = @p" + i)),
                aWerte.Select((w, i) => new pelriTix("@p" + i, w)).ToArray());
            if (oZeilen.Rows.Count == 0)
                return false;
            fillFromDataRow(oZeilen.Rows[0]);
            return true;
        }

        /// <summary>
        /// Schreibt die gesetzten Spalten, die nicht zum Primärschlüssel gehören, in die Zeile des Primärschlüssels; der
        /// Schalter der alten Aufrufe ändert daran nichts. Gibt die Zahl der geschriebenen Zeilen zurück.
        /// </summary>
        public int update(bool bSchalter = false)
        {
            List<DBSpalte> lSpalten = Rows.Where(s => s.WertGesetzt && !s.Primaerschluessel).ToList();
            List<DBSpalte> lSchluessel = Rows.Where(s => s.Primaerschluessel).ToList();
            string cSQL = "UPDATE " + Table + " SET " + string.Join(", ", lSpalten.Select((s, i) => "[" + s.getName() + "] = @p" + i))
                + " WHERE " + string.Join(" AND ", lSchluessel.Select((s, i) => "[" + s.getName() + "] = @k" + i));
            return DB.executeCommandSQL(cSQL, lSpalten.Select((s, i) => new pelriTix("@p" + i, s.getWert()))
                .Concat(lSchluessel.Select((s, i) => new pelriTix("@k" + i, s.getWert()))).ToArray());
        }

        /// <summary>Gesetzte Spalten ohne Wert (NULL oder leer) bekommen 0, Textspalten einen leeren Text.</summary>
        public void nulleLeereFelder()
        {
            foreach (DBSpalte oSpalte in Rows.Where(s => s.WertGesetzt))
            {
                object oWert = oSpalte.getWert();
                if (oWert == null || oWert == DBNull.Value || (oWert is string cWert && cWert.Length == 0))
                    oSpalte.setWert(oSpalte.getTyp().IndexOf("char", StringComparison.OrdinalIgnoreCase) >= 0 || oSpalte.getTyp().EndsWith("text") ? (object)"" : 0);
            }
        }

        /// <summary>
        /// Schreibt die gesetzten Spalten als neue Zeile. Gibt die Zahl der geschriebenen Zeilen zurück,
        /// mit <paramref name="bIdentityZurueck"/> den neuen Identity-Wert der Tabelle.
        /// </summary>
        public int insert(bool bIdentityZurueck = false)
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
