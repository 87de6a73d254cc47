using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroEigenschaftwert
    {
        /// <summary>Eine Kopie des Werts mit allen seinen Werten (so stellt der Auftragsimport den Bestand wieder her).</summary>
        public cylatroEigenschaftwert(cylatroEigenschaftwert oQuelle)
            : this()
        {
            fillFromCylatroObject(oQuelle);
            FilledFromDB = oQuelle.FilledFromDB;
        }

        /// <summary>Die Variation, zu der der Wert gehört.</summary>
        public cylatroEigenschaft Eigenschaft
        {
            get
            {
                var oEigenschaft = new cylatroEigenschaft();
                oEigenschaft.fillFromDB(kEigenschaft);
                return oEigenschaft;
            }
        }

        /// <summary>Die Namen des Werts in den Sprachen (tEigenschaftWertSprache).</summary>
        public List<cylatroEigenschaftwertsprache> Sprachen
        {
            get
            {
                var lSprachen = new cylatroObjectList<cylatroEigenschaftwertsprache>();
                lSprachen.fillListFromDB("SELECT * FROM tEigenschaftWertSprache WHERE kEigenschaftWert = @kEigenschaftWert", true, new pelriTix("@kEigenschaftWert", kEigenschaftWert));
                return (List<cylatroEigenschaftwertsprache>)lSprachen;
            }
        }
    }
}
