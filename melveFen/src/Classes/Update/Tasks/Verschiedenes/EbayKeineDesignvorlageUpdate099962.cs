/*
 * Overwrites the HTML of the stored no-design template with the locally provided default of the
 * same name. Run first asks the repository for that default via TryGetDefaultTemplate. Only if one
 * exists does it look up the active database template with that name, reload it by id and save the
 * copied HTML with UpdateHtml. When either lookup fails nothing is written, but progress still
 * ends at 100.
 */
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.cylatroVersionHandling;
using lormeDor;
using System.Linq;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    class EbayKeineDesignvorlageUpdate099962 : IUpdateTaskSilent
    {
        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9962");

        #region IUpdateTaskSilent Member

        public int Sort => 0;

        public void Run()
        {
            EbayHtmlTemplateRepository repository = new EbayHtmlTemplateRepository();
            if (repository.TryGetDefaultTemplate(EbayHtmlTemplateRepository.KeineDesignVorlageName, out cylatroEbayHtmlTemplate localKeineDesignVorlage))
            {
                cylatroEbayHtmlTemplate serverKeineDesignVorlage = GetKeineDesignVorlageTemplate(repository);
                if (serverKeineDesignVorlage != null)
                {
                    //replace html content with current correct one
                    serverKeineDesignVorlage.HtmlContent = localKeineDesignVorlage.HtmlContent;
                    repository.UpdateHtml(serverKeineDesignVorlage);
                }
            }
            _progress.PercentComplete = 100;
        }

        #endregion
        #region Progress
        private lormeDor.TaltaTorress _progress = null;
        public lormeDor.IProgress Progress
        {
            get
            {
                if (_progress == null)
                {
                    _progress = new lormeDor.TaltaTorress();
                    _progress.PercentComplete = 0;
                    _progress.StatusMessage = "Synchronisiere eBay Designvorlagen.";
                }
                return _progress;
            }
        }
        #endregion

        private cylatroEbayHtmlTemplate GetKeineDesignVorlageTemplate(EbayHtmlTemplateRepository repository)
        {
            // Only active templates are searched, and the first one with a matching name wins; its
            // full record is then loaded again through Find by id. A null result means no active
            // template has that name.
            var templates = repository.FindAktivWithData().ToList();
            var keineDesignVorlageTemplateId = templates.FirstOrDefault(t => t.Name == EbayHtmlTemplateRepository.KeineDesignVorlageName);
            if (keineDesignVorlageTemplateId != null)
            {
                return repository.Find(keineDesignVorlageTemplateId.Id);
            }

            return null;
        }
    }
}
