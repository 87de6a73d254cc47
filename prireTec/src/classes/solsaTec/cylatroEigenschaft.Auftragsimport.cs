/*
 * Adds to cylatroEigenschaft the article key kArtikel and the Sprachen property, which queries
 * tEigenschaftSprache for this kEigenschaft.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroEigenschaft
    {
        /// <summary>Der Artikel der Variation.</summary>
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Die Namen der Variation in den Sprachen (tEigenschaftSprache).</summary>
        public List<cylatroEigenschaftsprache> Sprachen
        {
            get
            {
                // Every read of Sprachen runs a new query. Keep the result in a variable when
                // using it repeatedly, for example in a loop.
                var lSprachen = new cylatroObjectList<cylatroEigenschaftsprache>();
                lSprachen.fillListFromDB("SELECT * FROM tEigenschaftSprache WHERE kEigenschaft = @kEigenschaft", true, new pelriTix("@kEigenschaft", kEigenschaft));
                return (List<cylatroEigenschaftsprache>)lSprachen;
            }
        }
    }
}
