using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using System.Data;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Globales Werte Speicher Object für (Value)Listen innerhalb eines Programms
    /// </summary>
    internal static class WerteSpeicher
    {
        /// <summary>
        /// Cache keyed first by table name, then by column name. Nothing here ever removes an
        /// entry, so a list loaded once is reused for the same pair for the rest of the process.
        /// </summary>
        private static Dictionary<string, Dictionary<string, cylatroObjectList<cylatroObject>>> dWerte = new Dictionary<string, Dictionary<string, cylatroObjectList<cylatroObject>>>();

        //
        // Statische Methoden
        //

        /// <summary>
        /// Holt vorhandene Werte für Spalte aus einer Tabelle
        /// </summary>
        /// <param name="cTabelle">Tabellenname</param>
        /// <param name="cSpalte">Spaltenname</param>
        /// <returns>cylatroObjectList<cylatroObject></returns>
        internal static cylatroObjectList<cylatroObject> GetWert(string cTabelle, string cSpalte)
        {
            Dictionary<string, cylatroObjectList<cylatroObject>> dTabelle;

            // Tabelle schon vorhanden?
            if (dWerte.ContainsKey(cTabelle))
            {
                // ja, Wert holen
                dTabelle = dWerte[cTabelle];
            }
            else
            {
                // neue Tabelle im Speicher anlegen
                dTabelle = new Dictionary<string, cylatroObjectList<cylatroObject>>();
                // The table entry is created even before the column is loaded. Later calls for
                // other columns of the same table reuse it.
                dWerte.Add(cTabelle, dTabelle);
            }

            // Spalte schon vorhanden?
            if (dTabelle.ContainsKey(cSpalte))
            {
                // ja, Wert zurückgeben
                return dTabelle[cSpalte];
            }
            // neue Spalte im Speicher anlegen

            // lOV anlegen und valuelist laden
            cylatroObjectList<cylatroObject> lOV = new cylatroObjectList<cylatroObject>();
            // Loads only distinct, non-null, non-empty values, sorted. Each row carries its value
            // under the name cString, which SetWert compares against.
            string cSQL = string.Format(@"SELECT {0} AS cString
FROM {1}
WHERE {0} IS NOT NULL AND {0} != ''
GROUP BY {0}
ORDER BY {0}", cSpalte, cTabelle);
            lOV.fillListFromDB(cSQL, true);

            // in dTabelle ablegen
            dTabelle.Add(cSpalte, lOV);

            // Every caller gets the same cached list instance, so changes made to it by one caller
            // show up in later calls.
            return lOV;
        }

        /// <summary>
        /// Wert in interne Liste einstellen.
        /// </summary>
        /// <param name="cTabelle">Tabellenname</param>
        /// <param name="cSpalte">Spaltenname</param>
        /// <param name="cWert">Neuer Wert</param>
        internal static void SetWert(string cTabelle, string cSpalte, string cWert)
        {
            Dictionary<string, cylatroObjectList<cylatroObject>> dTabelle;

            // Tabelle schon vorhanden?
            if (dWerte.ContainsKey(cTabelle))
            {
                // ja, Wert holen
                dTabelle = dWerte[cTabelle];
            }
            else
            {
                // neue Tabelle im Speicher anlegen
                dTabelle = new Dictionary<string, cylatroObjectList<cylatroObject>>();
                dWerte.Add(cTabelle, dTabelle);
            }

            
            // Flag um festzustellen ob der Wert schon vorhanden ist
            bool bVorhanden = false;
            // Spalte schon vorhanden?
            cylatroObjectList<cylatroObject> lOV;
            // If the column was never loaded, SetWert first loads the existing values from the
            // database so that the cached list stays complete. Without a database the list below
            // starts with the new value alone.
            if (!dTabelle.ContainsKey(cSpalte))
            {
                try
                {
                    GetWert(cTabelle, cSpalte);
                }
                catch (Exception)
                {
                }
            }
            if (dTabelle.ContainsKey(cSpalte))
            {
                // ja, vorhandene lOV abrufen
                lOV = dTabelle[cSpalte];

                // Sind die Werte in der Liste schon vorhanden?
                foreach (cylatroObject oOV in lOV)
                {
                    // Wert schon vorhanden?
                    if (oOV.get("cString", true) == cWert)
                    {
                        bVorhanden = true;
                        // A value already present is not added again; the first match ends the
                        // scan.
                        break;
                    }
                }
            }
            else
            {
                // lOV neu anlegen
                lOV = new cylatroObjectList<cylatroObject>();
                dTabelle.Add(cSpalte, lOV);
            }

            // Noch nicht vorhanden? Wert einstellen
            if (!bVorhanden)
            {
                cylatroObject oOV = new cylatroObject();
                oOV.addOrSetMember("cString", cWert, SqlDbType.VarChar);
                lOV.Add(oOV);

                // Re-sorts after appending so the list keeps the sorted order that GetWert's ORDER
                // BY gives.
                IOrderedEnumerable<cylatroObject> join1 = from cylatroObject in lOV.lObject
                                                      orderby cylatroObject.getMember("cString")
                                                      select cylatroObject;

                // A new list replaces the cached one. A caller still holding the list returned
                // earlier keeps the old instance, which also contains the new value, appended at
                // the end and unsorted.
                lOV = new cylatroObjectList<cylatroObject>();
                foreach (cylatroObject oObject in join1)
                {
                    lOV.Add(oObject);
                }
                dTabelle[cSpalte] = lOV;
            }
        }
    }
}
