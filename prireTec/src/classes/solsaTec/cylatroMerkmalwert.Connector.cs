using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Texte eines Merkmalwerts, wie der Abgleich mit dem Connector-Shop sie vergleicht.
    /// </summary>
    public partial class cylatroMerkmalwert
    {
        /// <summary>Die Texte des Werts je Sprache (tMerkmalWertSprache).</summary>
        public IEnumerable<cylatroMerkmalwertsprache> MerkmalWertSprachen
        {
            get { return cylatroMerkmalwertspracheList.FindByMerkmalWert(kMerkmalWert); }
        }
    }
}
