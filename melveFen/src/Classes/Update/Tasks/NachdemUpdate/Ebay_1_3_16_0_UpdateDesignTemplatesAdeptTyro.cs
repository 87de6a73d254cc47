/*
 * Runs after an update to rebuild the eBay HTML design templates for four fixed sites. For each
 * site it first removes the site's stored template data and detaches it from the template, then
 * lets EbayDesignTemplateService write fresh data through a shared repository.
 */
using System;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.classes.Models.Ebay.Repositories;
using melveFen.Classes.Update.Services;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class Ebay_1_3_16_0_UpdateDesignTemplatesAdeptTyro : IPostUpdateTask
    {
        public int Sort { get;  }
        public Version StartVersion => new Version(1, 3, 16, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "PayPal E-Mail";

            var repo = new EbayHtmlTemplateRepository();

            var progress = 0;
            string[] sites = { "Germany", "France", "Italy", "Spain" };

            foreach (var templateSyteName in sites)
            {
                DeleteEbayTemplate(templateSyteName);
                EbayDesignTemplateService.UpdateTemplateData(repo, templateSyteName);
                // Each of the four sites adds 25, so progress reaches 100 after the last one.
                progress += 25;
                updateProgress.SetProgress(progress);
            }
        }

        private static void DeleteEbayTemplate(string siteName)
        {
            //Delete Template
            var eTemplates = new cylatroEbay_vw_htmltemplateList();
            eTemplates.fillListFromDB($@"SELECT * FROM Ebay.vw_htmltemplate WHERE cTemplateSyteName = @siteName"
                , new pelriTix("siteName", siteName));

            // A site with no template is skipped.
            if (!eTemplates.Any())
                return;

            // Single throws if a site name matches more than one template row.
            var eTemplate = eTemplates.Single();
            var eTemData = new cylatroEbay_vw_htmltemplatedata { kEbayHtmlTemplateData = eTemplate.kEbayHtmlTemplateData };
            eTemData.Delete();

            // The data row was deleted above, so the template's link to it is cleared to 0 and
            // written back.
            eTemplate.kEbayHtmlTemplateData = 0;
            eTemplate.updateInDB();
        }
    }
}
