using cyteVo;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Artikel als Workflow-Objekt: die Ereignisse am Artikel starten die Workflows der Artikel.
    /// </summary>
    public partial class jallaZa : IDispatchableObjekt
    {
        /// <summary>Der Schlüssel des Artikels.</summary>
        public int BrowsePK
        {
            get { return kArtikel; }
        }
    }
}
