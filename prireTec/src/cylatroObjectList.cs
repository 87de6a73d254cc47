using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace prireTec
{
    /// <summary>
    /// Eine Liste von <see cref="cylatroObject"/>en, gefüllt aus einer Abfrage oder ihrer Tabelle.
    /// </summary>
    public class cylatroObjectList<T> : IEnumerable<T> where T : cylatroObject, new()
    {
        /// <summary>Die Objekte der Liste.</summary>
        public List<T> lObject = new List<T>();

        public T this[int nIndex]
        {
            get { return lObject[nIndex]; }
            set { lObject[nIndex] = value; }
        }

        public int Count => lObject.Count;

        public int getCount()
        {
            return lObject.Count;
        }

        public List<T> getObjectList()
        {
            return lObject;
        }

        public void Add(T oObject)
        {
            lObject.Add(oObject);
        }

        public void Clear()
        {
            lObject.Clear();
        }

        /// <summary>
        /// Hängt für jede Zeile der Abfrage ein Objekt an; mit <paramref name="bLeeren"/> wird die Liste vorher geleert.
        /// </summary>
        public void fillListFromDB(string cSQL, bool bLeeren = false, params pelriTix[] aParameter)
        {
            if (bLeeren)
                lObject.Clear();
            foreach (DataRow oRow in DB.getDataRows(cSQL, aParameter).Rows)
            {
                var oObject = new T();
                oObject.fillFromDataRow(oRow);
                lObject.Add(oObject);
            }
        }

        /// <summary>Lädt alle Zeilen der Tabelle der Objekte.</summary>
        public void getAllObjects()
        {
            fillListFromDB("SELECT * FROM " + new T().Tabelle, true);
        }

        /// <summary>Schreibt jedes Objekt als neue Zeile.</summary>
        public void insertInDB()
        {
            foreach (T oObject in lObject)
                oObject.insertInDB();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return lObject.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
