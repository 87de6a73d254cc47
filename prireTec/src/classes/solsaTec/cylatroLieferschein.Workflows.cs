using cyteVo;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Lieferschein als Workflow-Objekt: die Ereignisse am Lieferschein starten die Workflows der Lieferscheine.
    /// </summary>
    public partial class cylatroLieferschein : IDispatchableObjekt
    {
        /// <summary>Der Schlüssel des Lieferscheins.</summary>
        public int BrowsePK
        {
            get { return kLieferschein; }
        }
    }
}
