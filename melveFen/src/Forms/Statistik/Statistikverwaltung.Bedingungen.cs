/*
 * Predicates on the Statistikverwaltung form that test whether a statistics template sits in a
 * folder, whether an article is a variation-combination parent, and whether an object is missing
 * from the selection of l2gpjexEFET.
 */
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroForm;


namespace melveFen.Forms.Statistik
{
    public partial class Statistikverwaltung : cylatroForm
    {
        private static bool IstInOrdner(cylatroStatistikvorlage vorlage)
        {
            // Any key of zero or below counts as no folder, so both 0 and -1 give false.
            return vorlage.kStatistikVorlageOrdner > 0;
        }

        private static bool IstKeinVariationsKombiVater(jallaZa artikel)
        {
            return !artikel.IstVariationsKombiVater;
        }

        private static bool IstVariationsKombiVater(jallaZa artikel)
        {
            return artikel.IstVariationsKombiVater;
        }

        /// <summary>
        /// Unlike the static helpers, this needs the form instance because it reads a control's
        /// selection.
        /// </summary>
        private bool IstNichtAusgewaehlt(cylatroObject objekt)
        {
            // Uses the equality that cylatroObject defines for its Contains check.
            return !l2gpjexEFET.SelectedCYLATROObjects.Contains(objekt);
        }
    }
}
