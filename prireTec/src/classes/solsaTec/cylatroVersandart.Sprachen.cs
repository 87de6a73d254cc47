/*
 * Loads a shipping method's names in the other languages on demand, from the method's key.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        /// <summary>Die Namen der Versandart in den Sprachen (tVersandArtSprache).</summary>
        public List<cylatroVersandartsprache> Sprachen
        {
            // Each read runs a new query for the current kVersandArt and returns a new list, so
            // edits to it are not seen by the next read.
            get
            {
                var lSprachen = new cylatroVersandartspracheList();
                lSprachen.fillListFromDBForVersandart(kVersandArt);
                return lSprachen.lObject;
            }
        }
    }
}
