/*
 * Runs once after an update to refresh five default eBay design templates and to create a fixed
 * set of article attributes with German names, reporting progress on the way. Run assigns Progress
 * first, which also sets its title, then calls the template service once per template name and
 * clears the repository cache. Each CreateAttribute call first checks whether an attribute with
 * that name and group already exists and returns early if so. Otherwise it saves four linked rows,
 * each keyed by the one before, so running the task again adds no duplicates.
 */
using System;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec;
using prireTec.classes;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class EbayVorlagen1_3_14 : IPostUpdateTask
    {
        public int Sort => 0;

        /// <summary>
        /// Resolved only on first use, when the first new attribute is saved, and then reused for
        /// all later rows.
        /// </summary>
        private readonly Lazy<int> _defaultLanguageId = new Lazy<int>(() => cylatroSpracheusedList.Standard.kSprache);

        private IUpdateProgress _progress;
        public IUpdateProgress Progress
        {
            get => _progress;
            // Every assignment also sets the title, so the title shows as soon as Run begins.
            private set
            {
                _progress = value;
                _progress.Titel = "Aktualisiere Ebay-Designvorlagen";
            }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            Progress = updateProgress;
            var repository = new EbayHtmlTemplateRepository();       
            Services.EbayDesignTemplateService.UpdateTemplateData(repository, "_DefaultNewProductAdd");
            // Each of the five template refreshes advances progress by 15, reaching 75 before the
            // cache clear and the attribute creation.
            Progress.SetProgress(15, max: 100);
            Services.EbayDesignTemplateService.UpdateTemplateData(repository, "_DefaultNewProductPage");
            Progress.SetProgress(30, max: 100);
            Services.EbayDesignTemplateService.UpdateTemplateData(repository, "_DefaultNewProductImageFrame_2");
            Progress.SetProgress(45, max: 100);
            Services.EbayDesignTemplateService.UpdateTemplateData(repository, "_DefaultNewProductImageFrame_3");
            Progress.SetProgress(60, max: 100);
            Services.EbayDesignTemplateService.UpdateTemplateData(repository, "_DefaultNewProductImageFrame_4");
            Progress.SetProgress(75, max: 100);
            UpdateStyleSheets(repository);
            CreateGermanAttributes();
            // There is no progress step between 75 and 100, so the attribute creation runs while
            // 75 is shown.
            Progress.SetProgress(100, max: 100);
        }

        private void CreateGermanAttributes()
        {
            // Each name/group pair here appears once, but several names appear in both groups,
            // which the existence check treats as separate attributes.
            CreateAttribute("Grundpreis", "Artikeleigenschaften", "Artikel Grundpreis");
            CreateAttribute("Grundpreiseinheit", "Artikeleigenschaften", "Artikel Grundpreis Einheit");
            CreateAttribute("Eingeschränkt", "Artikeleigenschaften", "Einschränkung auf der Plattform aktiv");
            CreateAttribute("PZN", "Artikeleigenschaften", "Artikel PZN");
            CreateAttribute("Einkaufspreis", "Artikeleigenschaften", "Artikel PZN");
            CreateAttribute("Wartungssystem", "Artikeleigenschaften", "Einschränkung auf der Plattform aktiv");
            CreateAttribute("Gelistet", "Artikeleigenschaften", "Artikel PZN");
            CreateAttribute("Eingeschränkt", "Artikelstatus", "Eingeschränkt");
            CreateAttribute("Höhe", "Artikelstatus", "Artikel Höhe");
            CreateAttribute("Einkaufspreis", "Artikelstatus", "Artikel UVP");
            CreateAttribute("Wartungssystem", "Artikelstatus", "Artikel Preis brutto");
            CreateAttribute("Brutto", "Artikelstatus", "Brutto");
            CreateAttribute("Grundpreiseinheit", "Artikelstatus", "Artikel Herstellername");
            CreateAttribute("Hersteller-Nr.", "Artikelstatus", "Hersteller-Nr.");
            CreateAttribute("Artikelbezeichnung", "Artikelstatus", "Artikelbezeichnung");
            CreateAttribute("Artikelnummer", "Artikelstatus", "Artikelnummer");
            CreateAttribute("Intervall", "Artikelstatus", "Artikelzugabe Intervall");
            CreateAttribute("Gelistet", "Artikelstatus", "Artikelzugabe Artikelnummer");
            CreateAttribute("Attributname", "Artikelstatus", "Attributname");
        }

        /// <summary>
        /// Matches a localized name in any language, since kSprache is not filtered, and counts
        /// only attributes that also have a joined tWawiattribut row.
        /// </summary>
        private bool AttributWithNameAndGroupNameExists(string attributeName, string attributeGroupName)
        {
            var attributeList = new cylatroAttributList();
            attributeList.fillListFromDB(@"
SELECT
    tattribut.*
FROM tWawiattribut
JOIN tAttribut tattribut ON tattribut.kAttribut = tWawiattribut.kAttribut
JOIN tAttributsprache tattributsprache ON tattributsprache.kAttribut = tattribut.kAttribut
WHERE tattributsprache.cName = @cName
    AND tattribut.cGruppeName = @cGruppeName;", false,
                new pelriTix("cName", attributeName),
                new pelriTix("cGruppeName", attributeGroupName)
                );

            return attributeList.Any();
        }

        private void CreateAttribute(string attributeName, string attributeGroup, string attributeValue)
        {
            // Makes repeated runs of the task skip attributes that are already present instead of
            // inserting them again.
            if (AttributWithNameAndGroupNameExists(attributeName, attributeGroup))
            {
                return;
            }

            var attribute = new cylatroAttribut
            {
                IstMehrsprachig = true,
                nIstFreifeld = 0,
                cBeschreibung = string.Empty,
                kFeldTyp = 3,
                nReadOnly = 0,
                cGruppeName = attributeGroup,
                nBezugstyp = cylatroAttributBase.Bezugstyp.mArtikel
            };

            // Saved first because kAttribut is read from it afterwards to link the language row
            // and the Wawi attribute row.
            attribute.Save();
            var attributeLanguage = new cylatroAttributsprache
            {
                cName = attributeName,
                kAttribut = attribute.kAttribut,
                kSprache = _defaultLanguageId.Value
            };

            attributeLanguage.Save();
            // Only a Wawi attribute row that exists makes the existence check above find this
            // attribute on a later run.
            var attributeWawi = new quadeDorattribut
            {
                kAttribut = attribute.kAttribut
            };

            attributeWawi.Save();

            // Stores the value text in the default language, tied to the Wawi attribute through
            // the kWawiAttribut read after the save above.
            var attributeWawiLanguage = new quadeDorattributsprache
            {
                kSprache = _defaultLanguageId.Value,
                kWawiAttribut = attributeWawi.kWawiAttribut,
                cWertVarchar = attributeValue
            };

            attributeWawiLanguage.Save();
        }

        private void UpdateStyleSheets(EbayHtmlTemplateRepository repository)
        {
            // The only step this method takes is to drop cached templates, so later reads load the
            // refreshed data.
            repository.ClearCache();
        }
    }
}
