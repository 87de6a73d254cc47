using prireTec;
using System.Linq;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;

namespace melveFen.Classes.Update.Services
{
    internal static class EbayDesignTemplateService
    {
        /// <summary>
        /// Führt das Update der Ebay Design Template durch.
        /// </summary>
        /// <param name="repository"> Geforderte Datenspeicherung um benötigte Informationen zu erhalten. </param>
        /// <param name="templateName"> Der zu aktualisierende Templatename. </param>
        internal static void UpdateTemplateData(EbayHtmlTemplateRepository repository, string templateName)
        {
            // Check templateName
            if (!IsNameInUse(templateName))
            {
                // Without an existing template of this name there is nothing to update.
                return;
            }

            // First throws when no default entry carries this name, so the name must be one of the
            // shipped defaults.
            var idToUpdate = repository.DefaultIds.First(kp => kp.Value.Equals(templateName));

            // When no default template is found for the name, nothing is written.
            if (repository.TryGetDefaultTemplate(idToUpdate.Value, out cylatroEbayHtmlTemplate defaultTemplate))
            {
                // Decorate default template - keep in mind: decorate with data from default template!
                var template = new cylatroEbayHtmlTemplateDecorator(defaultTemplate);

                // Set from basetemplate - to ensure update value will find the correct data
                // make sure the new added template data will not be taken in consideration either!
                template.SetId(idToUpdate.Key);

                // The decorator carries the existing row's id, so the stored record is updated
                // rather than a new one added.
                repository.UpdateData(template);
            }
        }

        /// <summary>
        /// Überprüft anhand des Templatenamens, ob bereits ein Ebay Template mit diesem Namen existiert.
        /// </summary>
        /// <param name="templateName"> Passender Templatename. </param>
        private static bool IsNameInUse(string templateName)
        {
            var count = DB.getScalar("SELECT Count(*) FROM tEbayHTMLTemplate WHERE Name = @Name",
                     new pelriTix("@Name", templateName));
            // A null or non-numeric count is treated as "not in use".
            return count != null && int.TryParse(count, out var n) && n > 0;
        }
    }
}
