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

        /// <summary>Die Artikelnummer (nur über die Schnittstelle: die Ausgabe liest die öffentlichen Eigenschaften des Artikels).</summary>
        string IBrowsableObject.DisplayValue
        {
            get { return cArtNr; }
        }

        /// <summary>Keine Filter: jeder Artikel kann gesucht werden.</summary>
        System.Collections.Generic.IEnumerable<IBrowsableObject> IBrowsableObject.FilterList
        {
            get { return System.Linq.Enumerable.Empty<IBrowsableObject>(); }
        }

        /// <summary>Lädt den Artikel mit dem Schlüssel.</summary>
        void IBrowsableObject.fillByBrowsePK(int browsePK)
        {
            fillFromDB(browsePK);
        }
    }
}
