using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace prireTec
{
    /// <summary>
    /// Eine Liste von <see cref="cylatroObject"/>en, gefüllt aus einer Abfrage oder ihrer Tabelle.
    /// </summary>
    public class cylatroObjectList<T> : IList<T>, ICollection where T : cylatroObject, new()
    {
        /// <summary>Die Objekte der Liste.</summary>
        public List<T> lObject = new List<T>();

        public cylatroObjectList()
        {
        }

        /// <summary>Füllt die Liste mit den Zeilen der Abfrage.</summary>
        public cylatroObjectList(string cSQL)
        {
            fillListFromDB(cSQL);
        }

        /// <summary>Eine neue Liste der Art <typeparamref name="TListe"/>, gefüllt wie <see cref="fillListFromDB(string, bool, pelriTix[])"/>.</summary>
        public static TListe CreateAndFill<TListe>(string cSQL, bool bLeeren = false, params pelriTix[] aParameter) where TListe : cylatroObjectList<T>, new()
        {
            var oListe = new TListe();
            oListe.fillListFromDB(cSQL, bLeeren, aParameter);
            return oListe;
        }

        /// <summary>Die Objekte der Liste (<see cref="lObject"/>).</summary>
        public static implicit operator List<T>(cylatroObjectList<T> oListe)
        {
            return oListe?.lObject;
        }

        void ICollection.CopyTo(System.Array aZiel, int nIndex)
        {
            ((ICollection)lObject).CopyTo(aZiel, nIndex);
        }

        object ICollection.SyncRoot => ((ICollection)lObject).SyncRoot;

        bool ICollection.IsSynchronized => false;

        bool ICollection<T>.IsReadOnly => false;

        /// <summary>Wahr, wenn das Objekt in der Liste steht.</summary>
        public bool Contains(T oObject)
        {
            return lObject.Contains(oObject);
        }

        public void CopyTo(T[] aZiel, int nIndex)
        {
            lObject.CopyTo(aZiel, nIndex);
        }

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

        /// <summary>Die Objekte als neue Liste des Grundtyps.</summary>
        public List<cylatroObject> getObjectList()
        {
            return lObject.ConvertAll(o => (cylatroObject)o);
        }

        /// <summary>Das erste Objekt, dessen Werte zu allen angegebenen passen, oder null.</summary>
        public T getObject(List<cylatroMember> lWerte)
        {
            return lObject.FirstOrDefault(o => lWerte.All(w => o.get(w.getName(), true) == w.getWertSafe()));
        }

        /// <summary>Das erste Objekt, dessen Werte zu allen angegebenen (Name, Wert) passen, oder null.</summary>
        public T getObject(Dictionary<string, string> dWerte)
        {
            return lObject.FirstOrDefault(o => dWerte.All(w => o.get(w.Key, true) == (w.Value ?? "")));
        }

        /// <summary>Hängt Kopien der Objekte an.</summary>
        public void fillFromListOfCylatroObject<TQuelle>(IEnumerable<TQuelle> lQuelle) where TQuelle : cylatroObject
        {
            foreach (TQuelle oQuelle in lQuelle)
            {
                var oObject = new T();
                oObject.fillFromCylatroObject(oQuelle);
                lObject.Add(oObject);
            }
        }

        /// <summary>Die Objekte als XML: je Objekt ein Element, je Wert ein Unterelement.</summary>
        public XElement convert2XML(bool bLeereWerte)
        {
            var oListe = new XElement(typeof(T).Name + "List");
            foreach (T oObject in lObject)
            {
                var oElement = new XElement(typeof(T).Name);
                foreach (cylatroMember oMember in oObject.Members.Values)
                {
                    if (bLeereWerte || !string.IsNullOrEmpty(oMember.getWert()))
                        oElement.Add(new XElement(XmlConvert.EncodeLocalName(oMember.getName()), oMember.getWertSafe()));
                }
                oListe.Add(oElement);
            }
            return oListe;
        }

        public void RemoveAt(int nIndex)
        {
            lObject.RemoveAt(nIndex);
        }

        /// <summary>Das erste Objekt der Liste; null, wenn sie leer ist.</summary>
        public T FirstObject
        {
            get { return lObject.Count > 0 ? lObject[0] : null; }
        }

        public bool Remove(T oObject)
        {
            return lObject.Remove(oObject);
        }

        /// <summary>Entfernt alle Objekte, auf die die Bedingung zutrifft, und gibt ihre Zahl zurück.</summary>
        public int RemoveAll(System.Predicate<T> oBedingung)
        {
            return lObject.RemoveAll(oBedingung);
        }

        /// <summary>Die Objekte, auf die die Bedingung zutrifft.</summary>
        public List<T> FindAll(System.Predicate<T> oBedingung)
        {
            return lObject.FindAll(oBedingung);
        }

        /// <summary>Wandelt jedes Objekt der Liste um.</summary>
        public List<TAusgabe> ConvertAll<TAusgabe>(System.Converter<T, TAusgabe> oUmwandlung)
        {
            return lObject.ConvertAll(oUmwandlung);
        }

        /// <summary>
        /// Hängt das Objekt an. Es trägt seine Zeilennummer (rownum, ab 1), wie die Zeilen einer Seite aus der Datenbank,
        /// unter der die Listenansicht (cylatroListViewEx.setDataObjectList) es ablegt; eine mitgebrachte bleibt.
        /// </summary>
        public void Add(T oObject)
        {
            lObject.Add(oObject);
            if (!oObject.memberExists("rownum"))
                oObject.addOrSetMember("rownum", lObject.Count);
        }

        /// <summary>
        /// Übernimmt die Objekte einer anderen Liste nach den eigenen; mit <paramref name="bReferenzen"/> dieselben Objekte,
        /// sonst Kopien ihrer Werte, die sich unabhängig vom Original ändern (etwa ihr <see cref="cylatroObject.Checked"/>).
        /// </summary>
        public void copyFrom(cylatroObjectList<T> lQuelle, bool bReferenzen)
        {
            foreach (T oQuelle in lQuelle.lObject)
            {
                if (bReferenzen)
                {
                    Add(oQuelle);
                    continue;
                }
                var oKopie = new T();
                oKopie.fillFromCylatroObject(oQuelle, cylatroObject.CopyOptions.Nothing);
                Add(oKopie);
            }
        }

        /// <summary>Fügt das Objekt an der Stelle ein (0: an den Anfang).</summary>
        public void Insert(int nIndex, T oObject)
        {
            lObject.Insert(nIndex, oObject);
        }

        /// <summary>Die Stelle des Objekts in der Liste; -1, wenn es nicht darin steht.</summary>
        public int IndexOf(T oObject)
        {
            return lObject.IndexOf(oObject);
        }

        public void Clear()
        {
            lObject.Clear();
        }

        /// <summary>
        /// Hängt für jede Zeile der Abfrage ein Objekt an (als aus der Datenbank gefüllt, <see cref="cylatroObject.FilledFromDB"/>), mit seiner Zeilennummer wie <see cref="Add"/>; mit
        /// <paramref name="bLeeren"/> wird die Liste vorher geleert. Ein leerer Text oder einer, der mit WHERE beginnt, wird
        /// an SELECT * FROM Tabelle gehängt, eine bloße Bedingung (mehr als ein Wort, das erste keine Anweisung) an
        /// SELECT * FROM Tabelle WHERE; jeder andere Text ist die Abfrage selbst.
        /// </summary>
        public void fillListFromDB(string cSQL, bool bLeeren = false, params pelriTix[] aParameter)
        {
            if (bLeeren)
                lObject.Clear();
            string cErstes = System.Text.RegularExpressions.Regex.Match(cSQL ?? "", @"^\s*(\w+|\S)").Groups[1].Value.ToUpperInvariant();
            if (cErstes == "" || cErstes == "WHERE")
                cSQL = "SELECT * FROM " + new T().Tabelle + " " + cSQL;
            else if (cSQL.Trim().Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries).Length > 1
                     && !new[] { "SELECT", "WITH", "DECLARE", "EXEC", "EXECUTE", "SET", "SHOW", "IF", "(", ";" }.Contains(cErstes))
                cSQL = "SELECT * FROM " + new T().Tabelle + " WHERE " + cSQL;
            foreach (DataRow oRow in DB.getDataRows(cSQL, aParameter).Rows)
            {
                var oObject = new T();
                oObject.fillFromDataRow(oRow);
                oObject.FilledFromDB = true;
                Add(oObject);
            }
        }

        /// <summary>
        /// Hängt die Zeilen der Abfrage an; mit <see cref="MissingPropertiesMode.Remove"/> ohne die Spalten, zu denen die Klasse keine
        /// Eigenschaft erklärt.
        /// </summary>
        public void fillListFromDB(string cSQL, MissingPropertiesMode eModus, params pelriTix[] aParameter)
        {
            int nVorher = lObject.Count;
            fillListFromDB(cSQL, false, aParameter);
            if (eModus != MissingPropertiesMode.Remove && eModus != MissingPropertiesMode.Exception)
                return;
            foreach (T oObject in lObject.Skip(nVorher))
            {
                var lEigenschaften = new HashSet<string>(typeof(T).GetProperties().Select(p => p.Name), System.StringComparer.OrdinalIgnoreCase);
                foreach (string cName in oObject.Members.Keys.Where(n => !lEigenschaften.Contains(n)).ToList())
                {
                    // The row number that the list gives each object (rownum) is the list's own, not a column of the result.
                    if (eModus == MissingPropertiesMode.Exception && !string.Equals(cName, "rownum", System.StringComparison.OrdinalIgnoreCase))
                        throw new System.MissingMemberException(typeof(T).Name, cName);
                    oObject.unset(cName);
                }
            }
        }

        /// <summary>Führt die Aktion für jedes Objekt der Liste aus.</summary>
        public void ForEach(System.Action<T> aAktion)
        {
            lObject.ForEach(aAktion);
        }

        /// <summary>Das erste Objekt der Liste, auf das die Bedingung zutrifft, sonst null.</summary>
        public T Find(System.Predicate<T> match)
        {
            return lObject.Find(match);
        }

        /// <summary>Hängt die Zeilen der Abfrage an die Liste an, wie <see cref="fillListFromDB(string, MissingPropertiesMode, pelriTix[])"/>.</summary>
        public void appendListFromDB(string cSQL, MissingPropertiesMode missingPropertiesMode, params pelriTix[] aParameter)
        {
            fillListFromDB(cSQL, missingPropertiesMode, aParameter);
        }

        /// <summary>
        /// Die Zeilen der Tabelle der Objekte, auf die die Bedingung (ohne WHERE) zutrifft, sortiert nach
        /// <paramref name="cOrderBy"/> (ohne ORDER BY; leer: unsortiert); die Liste selbst bleibt, wie sie ist.
        /// </summary>
        public List<T> FindCompleteBySql(string cWhere, string cOrderBy, params pelriTix[] aParameter)
        {
            var lGefunden = new cylatroObjectList<T>();
            lGefunden.fillListFromDB("SELECT * FROM " + new T().Tabelle + " WHERE " + cWhere
                + (string.IsNullOrWhiteSpace(cOrderBy) ? "" : " ORDER BY " + cOrderBy), true, aParameter);
            return lGefunden.lObject;
        }

        /// <summary>Lädt alle Zeilen der Tabelle der Objekte.</summary>
        public void getAllObjects()
        {
            fillListFromDB("SELECT * FROM " + new T().Tabelle, true);
        }

        /// <summary>Lädt alle Zeilen der Tabelle der Objekte nach ihrem Namen (cName); mit <paramref name="bLeeren"/> wird die Liste vorher geleert.</summary>
        public void getAllObjectsOrderByName(bool bLeeren)
        {
            fillListFromDB("SELECT * FROM " + new T().Tabelle + " ORDER BY cName", bLeeren);
        }

        /// <summary>Sortiert die Objekte mit dem Vergleich.</summary>
        public void Sort(System.Comparison<T> oVergleich)
        {
            lObject.Sort(oVergleich);
        }

        /// <summary>Schreibt jedes Objekt als neue Zeile.</summary>
        public void insertInDB()
        {
            foreach (T oObject in lObject)
                oObject.insertInDB();
        }

        /// <summary>Schreibt jedes Objekt als neue Zeile; mit <paramref name="bAlleSpeichern"/> wie <see cref="saveInDB"/>. Die Zahl der Objekte.</summary>
        public int insertInDB(bool bAlleSpeichern)
        {
            if (bAlleSpeichern)
                saveInDB();
            else
                insertInDB();
            return lObject.Count;
        }

        /// <summary>Speichert jedes Objekt (wie <see cref="saveInDB"/>).</summary>
        public void Save()
        {
            saveInDB();
        }

        /// <summary>Speichert jedes Objekt (neu oder geändert).</summary>
        public void saveInDB()
        {
            foreach (T oObject in lObject)
                oObject.saveInDB();
        }

        /// <summary>Löscht jedes Objekt aus seiner Tabelle; die Liste bleibt.</summary>
        public void deleteInDB()
        {
            deleteInDB(false);
        }

        /// <summary>Löscht jedes Objekt aus seiner Tabelle; mit <paramref name="bLeeren"/> wird die Liste danach geleert.</summary>
        public void deleteInDB(bool bLeeren)
        {
            foreach (T oObject in lObject)
                oObject.deleteInDB();
            if (bLeeren)
                Clear();
        }

        /// <summary>Hängt die Objekte an.</summary>
        public void AddRange(IEnumerable<T> lObjekte)
        {
            foreach (T oObject in lObjekte)
                Add(oObject);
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
