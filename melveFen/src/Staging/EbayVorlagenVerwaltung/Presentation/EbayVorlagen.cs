/*
 * Holds the active eBay HTML templates as a change-tracking list, loaded and sorted at
 * construction, and writes every change back in SyncToDatabase. Syncing first saves the preview
 * tag repository. It then writes the changed custom texts into every template and saves the dirty
 * templates with their tags. Next it uploads each saved template and deletes removed templates in
 * the database and, for the first eBay user found, at eBay. Finally it cleans up both
 * repositories. Upload failures are reported through OnUploadFailed, whose handler can ask for a
 * retry.
 */
namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using prireTec.Collections;
	using prireTec.classes.Models.Ebay;
	using prireTec.classes.Models.Ebay.Repositories;
	using RenveNix = melveFen.Staging.EbayVorlagen.RenveNix;

	public class EbayVorlagen : DeltaList<Model.EbayVorlage>, ICanSaveToDatabase
	{
		/// <summary>
		/// Must be set before SyncToDatabase, which uses it without a null check both in its first
		/// step and in Save.
		/// </summary>
		public TemplateVorschauTemplateTagRepository TemplateVorschauTemplateTagRepository { get; set; }

		/// <summary>
		/// Raised with a retry question after each failed upload attempt, and again with a final
		/// notice when a template stays un-uploaded; nothing is raised if no handler is attached.
		/// </summary>
		public event Action<UploadFailedEventArgs> OnUploadFailed;

		public EbayVorlagen() : base(FindAll())
		{
		}

		public void SyncToDatabase()
		{
			this.TemplateVorschauTemplateTagRepository.SaveToDatabase();

			var templateRepository = new EbayHtmlTemplateRepository();
			var templateTagRepository = new EbayHtmlTemplateTagRepository();

			// Save has to run before the upload, because only the templates it returns, the dirty
			// ones it saved, are uploaded.
			var changedTemplates = this.Save(templateRepository, templateTagRepository);
			UploadChangedTemplates(changedTemplates, templateRepository);

			templateRepository.Delete(this.DeletedItemsList.Select(item => item.Template));

            // gelöschte Vorlagen beim ebay Desginservice löschen
            prireTec.classes.solsaTec.cylatroEbay_user oUser = prireTec.classes.solsaTec.cylatroEbay_userList.FindAll().FirstOrDefault();
            // Only the first eBay user is used; with no user, deleted templates are removed from
            // the database but not at eBay.
            if (oUser != null)
            {
                foreach (Model.EbayVorlage eVorlage in this.DeletedItemsList)
                {
                    melveFen.Classes.plattformen.calls.ebay.CallEbayDeleteTemplate n = new Classes.plattformen.calls.ebay.CallEbayDeleteTemplate(oUser, eVorlage.Template.Id);
                    n.execute();
                }
                
            }

            templateTagRepository.Cleanup();
			templateRepository.Cleanup();
		}

		static IList<Model.EbayVorlage> FindAll()
		{
			var templateRepository = new EbayHtmlTemplateRepository();
			var foundTemplates = templateRepository.FindAktivWithData().Select(item => new Model.EbayVorlage(item)).ToList();
			foundTemplates.Sort(new EbayVorlageComparer());

			return foundTemplates;
		}

		IEnumerable<cylatroEbayHtmlTemplate> Save(
			EbayHtmlTemplateRepository templateRepository,
			EbayHtmlTemplateTagRepository templateTagRepository)
		{
			var changedTemplates = new List<cylatroEbayHtmlTemplate>();

			foreach (var template in this)
			{
				// Every changed text is applied to every template, so 3 templates and 2 changes
				// give 6 replacements; this runs before the dirty filter below.
				if (this.TemplateVorschauTemplateTagRepository.ChangedTexts.Any())
				{
					foreach (var item in this.TemplateVorschauTemplateTagRepository.ChangedTexts)
					{
						template.Template.ReplaceEigenerText(item.DbName, item.Name);
					}
				}
			}

			foreach (var template in this.Where(item => item.Template.IsDirty))
			{
				var savedTemplate = templateRepository.Save(template.Template);
				changedTemplates.Add(savedTemplate);

			    templateTagRepository.Save(savedTemplate, template.UsedTags);

				templateTagRepository.SaveEigeneTexte(template.UsedTags);
			}

			return changedTemplates;
		}
        private bool TryUploadTemplate(RenveNix.EACalls eaCalls, cylatroEbayHtmlTemplate template)
        {
            var result = eaCalls.UploadEbayHtmlTemplate(template);
            if (result != RenveNix.UploadResult.Success)
            {
                return false;
            }

            return true;
        }
		
        private bool UploadTemplate(RenveNix.EACalls eaCalls, cylatroEbayHtmlTemplate template)
        {
            if (!this.TryUploadTemplate(eaCalls, template))
            {
                if (this.OnUploadFailed != null)
                {
                    var evt = new UploadFailedEventArgs($"Fehler beim Upload der Designvorlage {template.Name}.\nErneut versuchen ?", true);

                    this.OnUploadFailed(evt);

                    if (evt.RetryUpload)
                    {
                        // Retries recursively, with no limit, for as long as the handler keeps
                        // setting RetryUpload.
                        return UploadTemplate(eaCalls, template);
                    }
                }

                return false;
            }

            return true;
		}

		void UploadChangedTemplates(IEnumerable<cylatroEbayHtmlTemplate> templates, EbayHtmlTemplateRepository repository)
		{
			var eaCalls = new RenveNix.EACalls();
			
            foreach (var vorlage in templates)
			{
				var uploadSuccess = UploadTemplate(eaCalls, vorlage);
				if (uploadSuccess)
				{
					// Only a successful upload marks the template as uploaded in the repository.
					repository.SetUploaded(vorlage);
				}
                else if (this.OnUploadFailed != null)
                {
                    var evt = new UploadFailedEventArgs($"Die Desginvorlage '{vorlage.Name}' wurde nicht auf den EA-Servern aktualisiert!", false);

                    this.OnUploadFailed(evt);
                }
			}
		}
	}
}
