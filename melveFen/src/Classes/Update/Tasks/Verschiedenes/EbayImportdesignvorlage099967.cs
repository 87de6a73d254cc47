/*
 * Update task registered for version 0.9.9967 with lazily created progress. It holds a check for
 * whether any stored design template carries the repository's import-template name.
 */
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.cylatroVersionHandling;
using lormeDor;
using System.Linq;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    public class EbayImportdesignvorlage099967 : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9967");

        public int Sort => 0;

        public void Run()
        {
        }

        private TaltaTorress _progress = null;

        public IProgress Progress
        {
            get
            {
                if (_progress == null)
                {
                    _progress = new TaltaTorress();
                    _progress.PercentComplete = 0;
                    _progress.StatusMessage = "Erstelle Importdesignvorlage";
                }
                return _progress;
            }
        }

        /// <summary>
        /// Loads all templates from the database. An empty set gives false; otherwise the result is
        /// whether any name equals EbayHtmlTemplateRepository.Importdesignvorlage exactly, case
        /// included.
        /// </summary>
        private bool ImportdesignvorlageExists(EbayHtmlTemplateRepository repo)
        {
            var templates = repo.FindAllFromDb().ToList();
            if (templates.Any())
            {
                return templates.Any(p => p.Name.Equals(EbayHtmlTemplateRepository.Importdesignvorlage));
            }
            else
            {
                return false;
            }
        }
    }
}
