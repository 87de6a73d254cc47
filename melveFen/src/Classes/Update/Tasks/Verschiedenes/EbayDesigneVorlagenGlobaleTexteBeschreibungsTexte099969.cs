/*
 * Rewrites old text placeholders in every stored eBay HTML design template into expressions that
 * read the article's description, short description and name in the listing's language. Run passes
 * each template's HTML through ReplaceContent once per mapping key, saves the result and clears
 * the repository cache. Each key that matched is recorded as a template and tag pair. DeleteTags,
 * which depends on a prior Run to fill that list, removes the recorded tags from their templates
 * and empties the list.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.cylatroVersionHandling;
using lormeDor;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    public class EbayDesigneVorlagenGlobaleTexteBeschreibungsTexte099969
    {
        private TaltaTorress _progress = null;
        public int Sort => 0;

        public IProgress Progress
        {
            get
            {
                if (_progress == null)
                {
                    _progress = new TaltaTorress();
                    _progress.PercentComplete = 0;
                    _progress.StatusMessage = "Synchronisiere eBay Designvorlagen.";
                }
                return _progress;
            }
        }

        /// <summary>
        /// A new dictionary is built on every access, including once per regex match in
        /// ReplaceContent. The three "Vorgang.Text." keys and the three "Text." keys map to the
        /// same three expressions.
        /// </summary>
        public static Dictionary<string, string> PropertyMappings
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Vorgang.Text.Beschreibung", "{{ Vorgang.Artikel.Beschreibung.Beschreibung | Language: Vorgang.Sprache }}" },
                    { "Vorgang.Text.Kurzbeschreibung", "{{ Vorgang.Artikel.Beschreibung.Kurzbeschreibung | Language: Vorgang.Sprache }}" },
                    { "Vorgang.Text.Artikelname", "{{ Vorgang.Artikel.Beschreibung.Artikelname | Language: Vorgang.Sprache }}" },
                    { "Text.Beschreibung", "{{ Vorgang.Artikel.Beschreibung.Beschreibung | Language: Vorgang.Sprache }}" },
                    { "Text.Kurzbeschreibung", "{{ Vorgang.Artikel.Beschreibung.Kurzbeschreibung | Language: Vorgang.Sprache }}" },
                    { "Text.Artikelname", "{{ Vorgang.Artikel.Beschreibung.Artikelname | Language: Vorgang.Sprache }}" },
                };
            }
        }

        public void Run()
        {
            if (_progress == null)
            {
                _progress = new TaltaTorress();
            }
            _progress.PercentComplete = 0;
            var oldToNew = PropertyMappings;
            EbayHtmlTemplateRepository repo = new EbayHtmlTemplateRepository();
            var templates = repo.FindAllFromDb();
            foreach (var t in templates)
            {
                // Entries that are not cylatroEbayHtmlTemplate instances are skipped and not
                // saved.
                var template = t as cylatroEbayHtmlTemplate;
                if (template == null)
                {
                    continue;
                }
                var content = template.HtmlContent;

                foreach (var keyToReplace in oldToNew.Keys)
                {
                    content = ReplaceContent(keyToReplace, content, template);
                }
                template.HtmlContent = content;
                // Every template is written back, even when no placeholder changed.
                repo.UpdateHtml(template);
            }
            repo.ClearCache();
            _progress.PercentComplete = 100;
        }

        public string ReplaceContent(string key, string content, cylatroEbayHtmlTemplate template)
        {
            // Keys without the "Text." prefix match a double-brace placeholder with optional
            // whitespace, e.g. "{{ Vorgang.Text.Artikelname }}". Keys starting with "Text." match
            // "$#Text.Artikelname#$" instead. Both become the Artikelname expression.
            var regex = @"(?'token'\{\s*\{\s*" + key + @"\s*\}\s*\})";
            if (key.StartsWith("Text."))
            {
                regex = $@"(?'token'\$\s*\#\s*{key}\s*\#\s*\$)";
            }
            // The tag is queued only when the key appears inside a matching placeholder.
            if (Regex.IsMatch(content, regex))
            {
                InsertIntoDeleteList(key, template);
            }
            // The evaluator's result is inserted as returned, without the $-substitution
            // processing applied to plain replacement strings.
            return Regex.Replace(content, regex, match => PropertyMappings[key]);
        }

        private readonly List<TemplateTagToDelete> _tagsToDelete = new List<TemplateTagToDelete>();

        /// <summary>
        /// Records a deferred deletion for one tag of one template. ToString joins the tag name and
        /// the id, e.g. "Beschreibung12".
        /// </summary>
        private class TemplateTagToDelete
        {
            public TemplateTagToDelete(int templateId, string tagName)
            {
                TemplateId = templateId;
                TagName = tagName;
            }

            public int TemplateId { get; private set; }
            public string TagName { get; private set; }

            public override string ToString()
            {
                return TagName + TemplateId;
            }
        }

        public void DeleteTags()
        {
            foreach (var tagData in _tagsToDelete)
            {
                // All tags of the template with the queued name are deleted, not only the first.
                var templateTags = cylatroEbay_vw_htmltemplatetagList.FindByEbayHtmlTemplate(tagData.TemplateId);
                foreach (var tagToDelete in templateTags.Where(t => t.cTagName == tagData.TagName))
                {
                    tagToDelete.Delete();
                }
            }
            // Clearing the list makes a second call do nothing until Run queues new entries.
            _tagsToDelete.Clear();
        }

        private void InsertIntoDeleteList(string key, cylatroEbayHtmlTemplate template)
        {
            // Both "Vorgang.Text.Beschreibung" and "Text.Beschreibung" reduce to "Beschreibung",
            // so the duplicate check below keeps one entry per template. The order of the two
            // Replace calls matters, because stripping "Text." first would leave "Vorgang." in the
            // name.
            var tagname = key.Replace("Vorgang.Text.", string.Empty);
            tagname = tagname.Replace("Text.", string.Empty);

            if (_tagsToDelete.Any(tn => tn.TagName == tagname && tn.TemplateId == template.Id))
            {
                return;
            }
            _tagsToDelete.Add(new TemplateTagToDelete(template.Id, tagname));
        }
    }
}
