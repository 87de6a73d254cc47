using System.Linq;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Shows the Amazon product categories (the groups, pf_amazon_group) of every marketplace; a ticked category is
    /// active and offered when an article is listed, an unticked one is hidden.
    /// </summary>
    public static class AmazonKategorieStateConfigController
    {
        public static void Run()
        {
            var kategorien = new cylatroPf_amazon_groupList();
            kategorien.getAllObjects();
            var plattformen = new cylatroPlattformList();
            plattformen.getAllObjects();
            using (var form = new AmazonKategorieStateConfigForm(kategorien.ToList(),
                       plattformen.GroupBy(plattform => plattform.nPlattform).ToDictionary(plattform => plattform.Key, plattform => plattform.First().cName)))
            {
                form.KategorieStateChanged += SetKategorieState;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Saves whether the category is active.
        /// </summary>
        private static void SetKategorieState(cylatroPf_amazon_group kategorie, bool aktiv)
        {
            kategorie.nAktiv = aktiv ? 1 : 0;
            DB.executeNonQuery("UPDATE pf_amazon_group SET nAktiv = @nAktiv WHERE kGroup = @kGroup",
                new pelriTix("@nAktiv", kategorie.nAktiv), new pelriTix("@kGroup", kategorie.kGroup));
        }
    }
}
