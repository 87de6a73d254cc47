/*
 * Holds article labels to be printed together; the second constructor fills the new list at once
 * from any sequence of labels.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Artikeletiketten, die zusammen gedruckt werden.
    /// </summary>
    public class jallaZaetikettListe : cylatroObjectList<jallaZaetikett>
    {
        public jallaZaetikettListe()
        {
        }

        public jallaZaetikettListe(IEnumerable<jallaZaetikett> lEtiketten)
        {
            AddRange(lEtiketten);
        }
    }
}
