/*
 * Rewrites the placeholder paths inside the stored eBay HTML templates and then repairs eBay items
 * whose template reference no longer resolves. Run reads the mapping table from PropertyMappings
 * once and applies every key-to-path replacement to each template's HTML. It writes each template
 * back through EbayHtmlTemplateRepository and then reports 50 percent. UpdateItem2Designvorlage
 * then asks GetEbayItemIds for items without a usable template and points each one at an active
 * template with the same name as the one it still references. The shared _progress object is
 * created lazily by either Run or the Progress getter, and only the getter sets a status message.
 */
#region Imports

using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Update.Tasks.Verschiedenes;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ebay;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.Models.Sprache;
using prireTec.classes.Models.Sprache.Interface;
using prireTec.cylatroVersionHandling;
using lormeDor;

#endregion

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    public class EbayDesigneVorlagenDotLiquid099941 : IUpdateTaskSilent
    {
        /// <summary>
        /// Holds the progress reported to the caller; it stays null until Run or the Progress
        /// getter first creates it.
        /// </summary>
        private TaltaTorress _progress;

        /// <summary>
        /// Maps each old flat Vorgang.X placeholder to its nested Vorgang.Artikel path. Every read
        /// builds a new dictionary and a new SpracheUsedRepository, so a loop should read it once,
        /// as Run does.
        /// </summary>
        public static Dictionary<string, string> PropertyMappings
        {
            get
            {
                var spracheUsedRepository = new SpracheUsedRepository();
                // The standard language's NameDeu is appended to the name and short-description
                // paths; for a NameDeu of Deutsch, Vorgang.Bezeichnung becomes
                // Vorgang.Artikel.Beschreibung.Artikelname.Deutsch.
                var nameDeu = spracheUsedRepository.StandardSprache.NameDeu;
                // Keys that begin with another key are listed before it, such as
                // Vorgang.BestandReserviert before Vorgang.Bestand; had Vorgang.Bestand been
                // replaced first, Vorgang.BestandReserviert would become
                // ...Bestandsübersicht.AufLagerReserviert. The same holds for Lagerliste,
                // Grundpreis, EAN and IstVariationsKombi. Keep this ordering when adding entries.
                // Vorgang.Packeinheit maps to an empty string, so that token is removed from the
                // HTML.
                return new Dictionary<string, string>()
                {
                    {"Vorgang.Abnahmeintervall", "Vorgang.Artikel.Allgemein.Abnahme.AbnahmeIntervall"},
                    {"Vorgang.Bearbeitungszeit", "Vorgang.Artikel.Allgemein.Lager.Bearbeitungszeit"},
                    {"Vorgang.BestandReserviert", "Vorgang.Artikel.Allgemein.Lager.Bestandsübersicht.Reserviert"},
                    {"Vorgang.BestandVerfügbar", "Vorgang.Artikel.Allgemein.Lager.Bestandsübersicht.Verfügbar"},
                    {"Vorgang.BestandBestellt", "Vorgang.Artikel.Allgemein.Lager.Bestandsübersicht.Zulauf"},
                    {"Vorgang.Bestand", "Vorgang.Artikel.Allgemein.Lager.Bestandsübersicht.AufLager"},
                    {"Vorgang.IstChargenArtikel", "Vorgang.Artikel.Allgemein.Lager.IstChargenArtikel"},
                    {"Vorgang.IstLagervariationen", "Vorgang.Artikel.Allgemein.Lager.IstLagerbestandInVariationen"},
                    {"Vorgang.IstLagervariation", "Vorgang.Artikel.Allgemein.Lager.IstLagerbestandInVariationen"},
                    {"Vorgang.IstMHDArtikel", "Vorgang.Artikel.Allgemein.Lager.IstMHDArtikel"},
                    {"Vorgang.HatMindestlagerbestand", "Vorgang.Artikel.Allgemein.Lager.IstMindestlagerbestand"},
                    {"Vorgang.LagerlisteAlle", "Vorgang.Artikel.Allgemein.Lager.Lagerliste"},
                    {"Vorgang.Lagerliste", "Vorgang.Artikel.Allgemein.Lager.Lagerliste"},
                    {"Vorgang.WarenlagerBeschreibung", "Vorgang.Artikel.Allgemein.Lager.Lagerliste"},
                    {"Vorgang.LieferzeitWennAusverkauft", "Vorgang.Artikel.Allgemein.Lager.ManuelleBeschaffungszeit"},
                    {"Vorgang.Mindestbestand", "Vorgang.Artikel.Allgemein.Lager.Mindestbestand"},
                    {"Vorgang.Mindestbestellmenge", "Vorgang.Artikel.Allgemein.Lager.Mindestbestellmenge"},
                    {"Vorgang.IstLagerartikel", "Vorgang.Artikel.Allgemein.Lager.MitLagerbestandarbeiten"},
                    {"Vorgang.Gewicht", "Vorgang.Artikel.Allgemein.Maße_Gewicht.Artikelgewicht"},
                    {"Vorgang.Breite", "Vorgang.Artikel.Allgemein.Maße_Gewicht.Breite"},
                    {"Vorgang.Höhe", "Vorgang.Artikel.Allgemein.Maße_Gewicht.Höhe"},
                    {"Vorgang.Länge", "Vorgang.Artikel.Allgemein.Maße_Gewicht.Länge"},
                    {"Vorgang.Versandgewicht", "Vorgang.Artikel.Allgemein.Maße_Gewicht.Versandgewicht"},
                    {"Vorgang.AmazonVerkaufspreis", "Vorgang.Artikel.Allgemein.PreiseEinheiten.AmazonVerkaufspreis"},
                    {"Vorgang.EbayVerkaufspreis", "Vorgang.Artikel.Allgemein.PreiseEinheiten.EbayVerkaufspreis"},
                    {"Vorgang.GrundpreisAktiv", "Vorgang.Artikel.Allgemein.PreiseEinheiten.GrundpreisAusweisen"},
                    {"Vorgang.Grundpreiseinheit", "Vorgang.Artikel.Allgemein.PreiseEinheiten.Grundpreiseinheit"},
                    {"Vorgang.GrundpreisWert", "Vorgang.Artikel.Allgemein.PreiseEinheiten.GrundpreisWert"},
                    {"Vorgang.Grundpreis", "Vorgang.Artikel.Allgemein.PreiseEinheiten.Grundpreis"},
                    {"Vorgang.IstAufPreisliste", "Vorgang.Artikel.Allgemein.PreiseEinheiten.IstAufPreisliste"},
                    {"Vorgang.Einkaufspreis", "Vorgang.Artikel.Allgemein.PreiseEinheiten.Ø_Einkaufspreis-Netto"},
                    {"Vorgang.Standardsteuersatz", "Vorgang.Artikel.Allgemein.PreiseEinheiten.Standardsteuersatz"},
                    {"Vorgang.UVP", "Vorgang.Artikel.Allgemein.PreiseEinheiten.UVP"},
                    {"Vorgang.Einheit", "Vorgang.Artikel.Allgemein.PreiseEinheiten.Verkaufseinheit"},
                    {"Vorgang.Bruttoverkaufspreis", "Vorgang.Artikel.Allgemein.PreiseEinheiten.VK-Brutto"},
                    {"Vorgang.Nettoverkaufspreis", "Vorgang.Artikel.Allgemein.PreiseEinheiten.VK-Netto"},
                    {"Vorgang.Artikelnummer", "Vorgang.Artikel.Allgemein.Stammdaten.ArtNrSku"},
                    {"Vorgang.EANKlein", "Vorgang.Artikel.Allgemein.Stammdaten.EANKlein"},
                    {"Vorgang.EAN", "Vorgang.Artikel.Allgemein.Stammdaten.EAN"},
                    {"Vorgang.HAN", "Vorgang.Artikel.Allgemein.Stammdaten.HAN"},
                    {"Vorgang.Hersteller", "Vorgang.Artikel.Allgemein.Stammdaten.Hersteller.Name"},
                    {"Vorgang.InterneArtikelnummer", "Vorgang.Artikel.Allgemein.Stammdaten.InterneArtikelnummer"},
                    {"Vorgang.IstAktiv", "Vorgang.Artikel.Allgemein.Stammdaten.IstAktiv"},
                    {"Vorgang.Sort", "Vorgang.Artikel.Allgemein.Stammdaten.Sortiernummer"},
                    {"Vorgang.VersandklasseName", "Vorgang.Artikel.Allgemein.Stammdaten.Versandklasse.Name"},
                    {"Vorgang.IstNeu", "Vorgang.Artikel.Allgemein.Webshops.IstNeuImSortiment"},
                    {"Vorgang.IstTopArtikel", "Vorgang.Artikel.Allgemein.Webshops.IstTopArtikel"},
                    {"Vorgang.Bezeichnung", $"Vorgang.Artikel.Beschreibung.Artikelname.{nameDeu}"},
                    {"Vorgang.Kurzbeschreibung", $"Vorgang.Artikel.Beschreibung.Kurzbeschreibung.{nameDeu}"},
                    {"Vorgang.Bild", "Vorgang.Artikel.Bilder.Bild"},
                    {"Vorgang.Shopbild", "Vorgang.Artikel.Bilder.Shopbild"},
                    {"Vorgang.AnzahlLieferanten", "Vorgang.Artikel.Lieferantenzuordnung.AnzahlLieferanten"},
                    {"Vorgang.IstBestellbar", "Vorgang.Artikel.Lieferantenzuordnung.IstBestellbar"},
                    {"Vorgang.Lieferstatus", "Vorgang.Artikel.Lieferantenzuordnung.Lieferstatus"},
                    {"Vorgang.Anmerkung", "Vorgang.Artikel.Sonstiges.Anmerkung"},
                    {"Vorgang.ASIN", "Vorgang.Artikel.Sonstiges.ASIN"},
                    {"Vorgang.AttributeAlsText", "Vorgang.Artikel.Sonstiges.AttributeAlsText"},
                    {"Vorgang.EigeneFelderAlsText", "Vorgang.Artikel.Sonstiges.EigeneFelderAlsText"},
                    {"Vorgang.EinsprachigeattributeAlsText", "Vorgang.Artikel.Sonstiges.EinsprachigeattributeAlsText"},
                    {"Vorgang.EPID", "Vorgang.Artikel.Sonstiges.EPID"},
                    {"Vorgang.Erlöskonto", "Vorgang.Artikel.Sonstiges.Erlöskonto"},
                    {"Vorgang.Erscheinungsdatum", "Vorgang.Artikel.Sonstiges.Erscheinungsdatum"},
                    {"Vorgang.Erstelldatum", "Vorgang.Artikel.Sonstiges.Erstelldatum"},
                    {"Vorgang.FunktionsattributeAlsText", "Vorgang.Artikel.Sonstiges.FunktionsattributeAlsText"},
                    {"Vorgang.Gefahrnummer", "Vorgang.Artikel.Sonstiges.Gefahrnummer"},
                    {"Vorgang.Herkunftsland", "Vorgang.Artikel.Sonstiges.Herkunftsland"},
                    {"Vorgang.InterneStuecklistennummer", "Vorgang.Artikel.Sonstiges.InterneStuecklistennummer"},
                    {"Vorgang.ISBN", "Vorgang.Artikel.Sonstiges.ISBN"},
                    {"Vorgang.IstSeriennummernartikel", "Vorgang.Artikel.Sonstiges.IstSeriennummernartikel"},
                    {"Vorgang.IstStückliste", "Vorgang.Artikel.Sonstiges.IstStückliste"},
                    {"Vorgang.IstTeilbar", "Vorgang.Artikel.Sonstiges.IstTeilbar"},
                    {"Vorgang.IstÜberverkaufMöglich", "Vorgang.Artikel.Sonstiges.IstÜberverkaufMöglich"},
                    {"Vorgang.SEO", "Vorgang.Artikel.Sonstiges.SEO"},
                    {"Vorgang.Serie", "Vorgang.Artikel.Sonstiges.Serie"},
                    {"Vorgang.Suchbegriffe", "Vorgang.Artikel.Sonstiges.Suchbegriffe"},
                    {"Vorgang.TaricCode", "Vorgang.Artikel.Sonstiges.TaricCode"},
                    {"Vorgang.UNNummer", "Vorgang.Artikel.Sonstiges.UNNummer"},
                    {"Vorgang.UPC", "Vorgang.Artikel.Sonstiges.UPC"},
                    {"Vorgang.IstVariationsKombiVater", "Vorgang.Artikel.Variationen.IstVariationsKombiVater"},
                    {"Vorgang.IstVariationsKombi", "Vorgang.Artikel.Variationen.IstVariationsKombi"},
                    {"Vorgang.IstVaterartikel", "Vorgang.Artikel.Variationen.IstVaterartikel"},
                    {"Vorgang.Packeinheit", ""},
                    {"Vorgang.Attribute", "Vorgang.Artikel.Attribute"},
                    
                };
            }
        }

        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9941");

        public int Sort => 0;

        public void Run()
        {
            // Progress may not have been read yet, so Run creates the tracker itself; this path
            // sets no status message.
            if (_progress == null)
            {
                _progress = new TaltaTorress();
            }
            _progress.PercentComplete = 0;

            // Read once, because each access to PropertyMappings rebuilds the dictionary.
            var propertyMappings = PropertyMappings;

            var ebayHtmlTemplateRepository = new EbayHtmlTemplateRepository();

            var htmlTemplates = ebayHtmlTemplateRepository.FindAllFromDb();

            foreach (var template in htmlTemplates)
            {
                // Each key is replaced with the ordinal, case-sensitive String.Replace on the
                // output of the previous replacement, so the mappings chain and a replacement
                // result must not contain a later key. The assignment goes through the concrete
                // cylatroEbayHtmlTemplate type, so an element of any other type throws
                // InvalidCastException.
                foreach (var s in propertyMappings.Keys)
                {
                    ((cylatroEbayHtmlTemplate)template).HtmlContent = template.HtmlContent.Replace(s, propertyMappings[s]);
                }

                // Every template is written back, whether or not any placeholder matched.
                ebayHtmlTemplateRepository.UpdateHtml(template);
            }
            // The template pass is complete before item relinking starts.
            _progress.PercentComplete = 50;
            UpdateItem2Designvorlage();
            _progress.PercentComplete = 100;
        }

        public IProgress Progress
        {
            get
            {
                // The first read creates the tracker together with its status message; if Run
                // created it first, no message is set here.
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
        /// Holt eine Liste mit Artikeln und Designvorlagen-ID, die auf keine existierende eBay-Designvorlage zeigen.
        /// Key = KItem,
        /// Value = htmlTemplate-ID
        /// </summary>
        /// <returns>Liste mit Artikeln ohne gültige eBay-Designvorlage</returns>
        private Dictionary<int, int> GetEbayItemIds()
        {
            
            // The template conditions sit in the ON clause, so the LEFT JOIN keeps every ebay_item
            // row and only matches a template that is not deleted and has kEbayHtmlTemplateData >
            // 0. The outer WHERE then keeps the rows without such a match. For example, item 7
            // with htmlTemplate 12, where template 12 has nDeleted = 1, is returned as (7, 12).
            var sqlCommand = @"SELECT *
FROM( 
     SELECT ebayitem.kItem,ebayitem.htmlTemplate, 
            Template.cHtmlTemplateName
     FROM
          ebay_item AS ebayitem
          LEFT JOIN dbo.ebay_vw_htmltemplate AS Template ON Template.kEbayHtmlTemplate = ebayitem.htmlTemplate
                                                        AND Template.nDeleted = 0
                                                        AND Template.kEbayHtmlTemplateData > 0 )AS T
WHERE T.cHtmlTemplateName IS NULL;
";
            // Key is kItem, value is the htmlTemplate id the item currently stores.
            var itemsContent = new Dictionary<int, int>();


            var itemids = DB.getDataRows(sqlCommand);

            foreach (DataRow itemid in itemids.Rows)
            {
                var itemObj = itemid["kItem"];
                var templateobj = itemid["htmlTemplate"];
                if (itemObj != null)
                {
                    var itemId = System.Convert.ToInt32(itemObj);
                    var templateId = System.Convert.ToInt32(templateobj);
                    // Each kItem is added once; if the query returns the same item again, the
                    // first template id is kept.
                    if (!itemsContent.ContainsKey(itemId))
                    {
                        itemsContent.Add(itemId,templateId);
                    }
                }
            }

            return itemsContent;
        }

        /// <summary>
        /// Items, die nicht auf eine eBay-Designvorlage zeigen, werden anhand des Namens
        /// des Templates gematcht.
        /// </summary>
        private void UpdateItem2Designvorlage()
        {
            var aktiveVorlagen = new EbayHtmlTemplateRepository();

            // dbVorlagen holds the templates returned by FindAktivWithData, which are the only
            // targets an item can be relinked to.
            var dbVorlagen = aktiveVorlagen.FindAktivWithData();

            // htmlvorlagen is used only to recover the name of the template id an item still
            // references.
            var htmlvorlagen = cylatroEbay_vw_htmltemplateList.FindAll();

            var items = GetEbayItemIds();

            foreach (var itemids in items)
            {
                try
                {
                    // If the stored id already belongs to a template in dbVorlagen, the item is
                    // left as it is.
                    var templateCompare = dbVorlagen.FirstOrDefault(t => t.Id == itemids.Value);

                    if (templateCompare == null)
                    {
                        // Finds the row for the unresolved id in the view list to learn its name;
                        // if there is none, the item keeps its reference.
                        var previousList = htmlvorlagen.FirstOrDefault(t => t.kEbayHtmlTemplate == itemids.Value);


                        if (previousList != null)
                        {
                            // The name match uses string.Equals, which is ordinal and
                            // case-sensitive, and the first matching template wins. For example,
                            // item 7 references deleted template 12 named Standard and active
                            // template 30 is also named Standard, so item 7 is saved with
                            // htmlTemplate 30.
                            templateCompare =
                                dbVorlagen.FirstOrDefault(
                                    t => t.Name.Equals(previousList.cHtmlTemplateName));

                            if (templateCompare != null)
                            {
                                var itemid = itemids.Key;
                                // Loads the item by its kItem, sets the new template id and
                                // persists it with Save, one item at a time.
                                var item = new cylatroEbay_item(itemid);
                                item.htmlTemplate = templateCompare.Id;
                                item.Save();
                            }
                        }
                    }


                }
                catch (System.ArgumentException ex)
                {
                    // An ArgumentException whose message contains Ungültige id is ignored so the
                    // loop moves on to the next item; any other ArgumentException stops the task,
                    // and other exception types are not caught here.
                    if (!ex.Message.Contains("Ungültige id"))
                    {
                        throw ex;
                    }
                }

            }
        }

    }
}
