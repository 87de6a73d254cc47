using cyteVo;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Gutschrift als Workflow-Objekt: die Ereignisse an der Gutschrift starten die Workflows der Gutschriften.
    /// </summary>
    public partial class cylatroGutschrift : IDispatchableObjekt
    {
        /// <summary>Der Schlüssel der Gutschrift.</summary>
        public int BrowsePK
        {
            get { return kGutschrift; }
        }
    }
}
