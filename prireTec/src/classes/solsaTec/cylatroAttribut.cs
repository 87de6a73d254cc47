using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAttribut.
    /// </summary>
    public partial class cylatroAttribut : cylatroAttributBase
    {
        private List<cylatroAttributsprache> _attributSprache;

        /// <summary>Ob das Attribut je Sprache einen Namen und Wert hat (nIstMehrsprachig).</summary>
        public bool IstMehrsprachig
        {
            get { return nIstMehrsprachig == 1; }
            set { nIstMehrsprachig = value ? 1 : 0; }
        }

        /// <summary>Ob das Attribut ein eigenes Feld ist (nIstFreifeld).</summary>
        public bool IstEigenesFeld
        {
            get { return nIstFreifeld == 1; }
            set { nIstFreifeld = value ? 1 : 0; }
        }

        /// <summary>Ob das Attribut eines der Wawi ist (nIstStandard).</summary>
        public bool IstStandard
        {
            get { return nIstStandard == 1; }
            set { nIstStandard = value ? 1 : 0; }
        }

        /// <summary>Die Namen des Attributs je Sprache (tAttributSprache), beim ersten Lesen geladen.</summary>
        public List<cylatroAttributsprache> AttributSprache
        {
            get
            {
                if (_attributSprache == null)
                {
                    var lSprachen = new cylatroAttributspracheList();
                    if (kAttribut > 0)
                        lSprachen.fillListFromDB("SELECT * FROM tAttributSprache WHERE kAttribut = @kAttribut", true, new pelriTix("@kAttribut", kAttribut));
                    _attributSprache = lSprachen.lObject;
                }
                return _attributSprache;
            }
        }
    }
}
