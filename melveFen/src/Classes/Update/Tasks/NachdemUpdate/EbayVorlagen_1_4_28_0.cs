using System;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class EbayVorlagen_1_4_28_0 : IPostVersionedUpdateTask
    {
        public int Sort { get; } = 0;

        public Version StartVersion => new Version("1.4.28.0");

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "Ebay Designvorlagen anpassen";
            updateProgress.SetProgress(0, max: 100);
            var repository = new EbayHtmlTemplateRepository();
            UpdateSide("_DefaultNewProductImageFrame_4", repository);
            updateProgress.SetProgress(33, max: 100);
            UpdateSide("_DefaultNewProductAdd", repository);
            updateProgress.SetProgress(66, max: 100);
            repository.ClearCache();
            updateProgress.SetProgress(100, max: 100);
        }


        /// <summary>
        /// Does nothing when no default template exists under this name or when no template row is
        /// found for the mapped key.
        /// </summary>
        private void UpdateSide(string templateName, EbayHtmlTemplateRepository repository)
        {
            if (repository.TryGetDefaultTemplate(templateName, out var defaultTemplate))
            {
                // First throws if DefaultIds has no entry whose value is templateName.
                var kp = repository.DefaultIds.First(pair => pair.Value.Equals(templateName));
                var currentTemplate = new cylatroEbay_vw_htmltemplate(kp.Key);
                if (currentTemplate.kEbayHtmlTemplate == 0) return;

                var decoratedTemplate = new cylatroEbayHtmlTemplateDecorator(defaultTemplate, 0);
                decoratedTemplate.SetId(kp.Key);
                repository.UpdateData(decoratedTemplate);
                // Uses the data key read from currentTemplate before UpdateData, so the deleted
                // row is the template's previous data.
                new cylatroEbay_vw_htmltemplatedata(currentTemplate.kEbayHtmlTemplateData).Delete();
            }
        }
    }
}
