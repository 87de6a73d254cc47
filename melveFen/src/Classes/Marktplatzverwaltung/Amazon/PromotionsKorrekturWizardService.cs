// Stand-in: the wizard of the Amazon promotions' correction (the global settings' "Amazon-Promotionkorrektur"); the first commit holds no such wizard under any name, and its one caller names no step, rule or text of it: a plain window titled with its name.
using System.Windows.Forms;
using CYLATRO.Wawi.Amazon.Contracts.AmazonKorrekturen.ApplicationServices;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon
{
    /// <summary>
    /// Opens the wizard of the Amazon promotions' correction (registered by MelveFenModule; the global settings' controller
    /// runs it).
    /// </summary>
    public class PromotionsKorrekturWizardService : IPromotionsKorrekturWizardService
    {
        public void FixAmazonPromotions()
        {
            // Stand-in: a plain window titled with the wizard's name.
            using (var wizard = new Form { Text = "PromotionsKorrekturWizard" })
            {
                wizard.ShowDialog();
            }
        }
    }
}
