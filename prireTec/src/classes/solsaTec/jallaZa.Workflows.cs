using cyteVo;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Artikel als Workflow-Objekt: die Ereignisse am Artikel starten die Workflows der Artikel; die Aktionen lesen
    /// ihn wie jedes Objekt der Suchlisten über seinen Schlüssel.
    /// </summary>
    public partial class jallaZa : IDispatchableObjekt, IBrowsableObject
    {
        /// <summary>Der Schlüssel des Artikels.</summary>
        public int BrowsePK
        {
            get { return kArtikel; }
        }

        /// <summary>Die Artikelnummer.</summary>
        public string DisplayValue
        {
            get { return cArtNr; }
        }

        /// <summary>Keine Filter: jeder Artikel kann gesucht werden.</summary>
        public System.Collections.Generic.IEnumerable<IBrowsableObject> FilterList
        {
            get { return System.Linq.Enumerable.Empty<IBrowsableObject>(); }
        }

        /// <summary>Lädt den Artikel mit dem Schlüssel.</summary>
        public void fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }
    }
}
