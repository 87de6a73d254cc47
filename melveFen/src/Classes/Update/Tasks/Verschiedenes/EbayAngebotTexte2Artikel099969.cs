/*
 * Copies eBay listing texts into article descriptions during an update and then removes the
 * template tags those texts came from. Run first rewrites design-template placeholders through
 * EbayDesigneVorlagenGlobaleTexteBeschreibungsTexte099969. It then takes one eBay item per article
 * and passes each item that has a non-blank description to UpdateArtikel. UpdateArtikel writes a
 * platform-30 description in the standard language and registers tag deletions, which run only
 * after all items are processed, followed by the sync object's own queued deletions.
 */
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;
using lanvaFen.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    public class EbayAngebotTexte2Artikel099969 : IUpdateTaskSilent
    {
        #region Progress
        private TaltaTorress _progress = null;
        public IProgress Progress
        {
            get
            {
                if (_progress == null)
                {
                    _progress = new TaltaTorress();
                    _progress.PercentComplete = 0;
                    _progress.StatusMessage = "Aktualisiere Artikel.";
                }
                return _progress;
            }
        }
        #endregion

        #region IUpdateTask Member

        public VersionCYLATRO StartVersion
        {
            get
            {
                return new VersionCYLATRO("0.9.9969");
            }
        }

        public int Sort => 0;

        #endregion

        /// <summary>
        /// Holds deferred tag deletions keyed by "template|tag name", so each tag of a template is
        /// deleted at most once, however many items use that template.
        /// </summary>
        private readonly Dictionary<string, Action> _pendingTagDeletes = new Dictionary<string, Action>();

        /// <summary>
        /// The first action registered for a key is kept, and later ones for the same key are
        /// ignored.
        /// </summary>
        private void DeferTagDelete(string key, Action delete)
        {
            if (!_pendingTagDeletes.ContainsKey(key))
            {
                _pendingTagDeletes.Add(key, delete);
            }
        }

        public void Run()
        {
            // Run can be called without Progress having been read, so in that case the tracker is
            // created here with its default values.
            if (_progress == null)
            {
                _progress = new TaltaTorress();
            }
            // The placeholder rewrite runs before any item is processed, and the tag deletions it
            // queues are held until the end of Run, where DeleteTags performs them.
            var sync = new EbayDesigneVorlagenGlobaleTexteBeschreibungsTexte099969();
            sync.Run();
            var ebayItemPks = GetEbayItemPks();
            //Should always be set, if not then something is really odd
            var standardSprache = cylatroSpracheusedList.Standard;
            var prozent = 0.0;
            var count = ebayItemPks.Count();
            if (count > 0)
            {
                // Each item is worth 100 / count percent. With 1200 items that is about 0.0833, so
                // after the first set of 500 the progress shows Convert.ToInt32(41.67) = 42, and
                // after all 1200 it shows 100.
                prozent = 100.0 / count;
            }
            var i = 0;
            foreach (var ebayList in ebayItemPks.InSetsOf(500))
            {
                foreach (var itemPk in ebayList)
                {
                    var ebayItemWithGreatestPk = new cylatroEbay_item(itemPk);
                    var items = cylatroEbay_data_htmltemplatetagcontentList.FindByEbayItem(itemPk);
                    // Only a Beschreibung row of this exact item with a value that is not blank
                    // counts. Items without one, or with kArtikel of 0 or less, are skipped.
                    var description = items.FirstOrDefault(t => t.kEbayItem == ebayItemWithGreatestPk.kItem && t.cTagName == "Beschreibung" && !string.IsNullOrWhiteSpace(t.cTagValue));

                    if (description != null && ebayItemWithGreatestPk.kArtikel > 0)
                    {
                        UpdateArtikel(ebayItemWithGreatestPk, description, standardSprache);
                    }
                }
                // Progress advances by the size of each set, so a smaller final set still brings i
                // up to count.
                i += ebayList.Count;
                _progress.PercentComplete = Convert.ToInt32(prozent * i);
                _progress.StatusMessage = $"{i} von {count} Ebay-Vorlagen aktualisiert";
            }
            // Deletions wait until every article is handled, so later items that share a template
            // still find its tags in UpdateArtikel. The sync object's queued deletions follow.
            foreach (var delete in _pendingTagDeletes.Values)
            {
                delete();
            }
            _pendingTagDeletes.Clear();
            sync.DeleteTags();
        }

        private IEnumerable<int> GetEbayItemPks()
        {
            // Returns one row per kArtikel: the greatest kItem among that article's items whose
            // Status is not 88 and that have a Beschreibung tag row.
            const string sql = " SELECT MAX(ebay_item.kItem) as kItem, kArtikel FROM ebay_item WHERE (Status <> 88) AND EXISTS (" +
                                "\r\n   SELECT * FROM ebay_data_htmltemplatetagcontent WHERE " +
                                "\r\n   ebay_data_htmltemplatetagcontent.cTagName = 'Beschreibung'\r\n   AND ebay_data_htmltemplatetagcontent.kEbayItem = ebay_item.kItem\r\n)" +
                                " GROUP BY kArtikel";
            var dataTable = DB.getDataRows(sql);
            var items = new List<int>();
            object val;
            foreach (DataRow row in dataTable.Rows)
            {
                val = row["kItem"];
                if (val != null)
                {
                    items.Add(Convert.ToInt32(val));
                }
            }
            return items;
        }


        private void UpdateArtikel(cylatroEbay_item ebayItem, cylatroEbay_data_htmltemplatetagcontent descriptionForItem, cylatroSpracheused standardSprache)
        {
            var articleDescriptions = jallaZabeschreibungList.FindByArtikel(ebayItem.kArtikel);
            var items = cylatroEbay_data_htmltemplatetagcontentList.FindByEbayItem(ebayItem.kItem);
            // An article that already has a platform-30 description in the standard language is
            // left unchanged, and no tag deletions are registered for its template.
            if (articleDescriptions.Any(b => b.kPlattform == 30 && b.kSprache == standardSprache.kSprache))
            {
                return;
            }
            var articleDescription = new jallaZabeschreibung();
            articleDescription.kArtikel = ebayItem.kArtikel;
            articleDescription.kPlattform = 30;
            articleDescription.kSprache = standardSprache.kSprache;
            articleDescription.cBeschreibung = descriptionForItem.cTagValue;
            bool foundShortDescription = false, foundName = false;
            var shortDescription = items.FirstOrDefault(t => t.cTagName == "Kurzbeschreibung");
            if (shortDescription != null)
            {
                articleDescription.cKurzBeschreibung = shortDescription.cTagValue;
                foundShortDescription = true;
            }
            //Take database data set for this artikel and platform = 1
            var name = items.FirstOrDefault(t => t.cTagName == "Artikelname");
            if (name != null)
            {
                articleDescription.cName = name.cTagValue;
                foundName = true;
            }
            else
            {
                // This fallback takes the first platform-1 description in any language, and
                // foundName stays false, so the template's Artikelname tag is not queued for
                // deletion.
                var articleGermanDescription = articleDescriptions.FirstOrDefault(b => b.kPlattform == 1);
                if (articleGermanDescription != null)
                {
                    articleDescription.cName = articleGermanDescription.cName;
                }
            }
            articleDescription.Save();

            var templateTags = cylatroEbay_vw_htmltemplatetagList.FindByEbayHtmlTemplate(ebayItem.htmlTemplate);
            // The Kurzbeschreibung and Artikelname tags are queued only when this item supplied
            // their values. The Beschreibung tag is queued whenever the template has it.
            if (templateTags.Any())
            {
                if (foundShortDescription)
                {
                    var tag = templateTags.FirstOrDefault(t => t.cTagName == "Kurzbeschreibung");
                    if (tag != null)
                    {
                        DeferTagDelete($"{ebayItem.htmlTemplate}|Kurzbeschreibung", () => tag.Delete());
                    }
                }
                if (foundName)
                {
                    var tag = templateTags.FirstOrDefault(t => t.cTagName == "Artikelname");
                    if (tag != null)
                    {
                        DeferTagDelete($"{ebayItem.htmlTemplate}|Artikelname", () => tag.Delete());
                    }
                }
                //No matter if there is a value for description -> remove tag
                var descriptionTag = templateTags.FirstOrDefault(t => t.cTagName == "Beschreibung");
                if (descriptionTag != null)
                {
                    DeferTagDelete($"{ebayItem.htmlTemplate}|Beschreibung", () => descriptionTag.Delete());
                }
            }
        }
    }
}
