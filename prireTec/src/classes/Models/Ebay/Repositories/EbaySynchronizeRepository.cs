using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Ebay.Repositories
{
    /// <summary>
    /// Was der eBay-Abgleich eines Kontos (CallEbaySynchronize) in der Datenbank liest und setzt: die zuletzt abgeholten
    /// Einstellergebnisse, die Versionen der Metadaten der eBay-Seiten, die Angebote, deren Laufzeit, Bestand, Einstellung
    /// oder Änderung ansteht. Angebote: ebay_item (Type 'L' eingestellt oder einzustellen, 'V' Vorlage; Sent 'Y' bei eBay;
    /// Status 3 laufend). Gewählt, da keine Datei sie nennt: die Spalten ebay_user.kAddItemSuccessMax/kAddItemErrorMax (die
    /// zuletzt abgeholten Ergebnisse), ebay_xx_sites.nVersion (die Version der Metadaten einer Seite),
    /// ebay_item.nFehler (1: beim Einstellen ist ein Fehler aufgetreten) und ebay_item.nAutomatischEinstellen (1: die
    /// Vorlage wird eingestellt, sobald ihr Artikel Bestand hat und kein Angebot von ihm läuft).
    /// </summary>
    public static class EbaySynchronizeRepository
    {
        private const string Einzustellen = "ebay_item.Type = 'L' AND ebay_item.Sent = 'N' AND ebay_item.kPlanung = 0";

        private const string Laufend = "ebay_item.Type = 'L' AND ebay_item.Status = 3 AND ebay_item.Sent = 'Y' AND ebay_item.kPlanung = 0 AND ebay_item.ItemID IS NOT NULL";

        /// <summary>Der Schlüssel des letzten Einstellergebnisses (Erfolg), das das Konto abgeholt hat.</summary>
        public static long GetHighestSuccessMessageId(cylatroEbay_user oEbayUser)
        {
            return DB.getScalar<long>("SELECT ISNULL(ebay_user.kAddItemSuccessMax, 0) FROM dbo.ebay_user WHERE ebay_user.kEbayuser = @kEbayuser",
                new pelriTix("@kEbayuser", oEbayUser.kEbayuser));
        }

        /// <summary>Der Schlüssel des letzten Einstellergebnisses (Fehler), das das Konto abgeholt hat.</summary>
        public static long GetHighestErrorMessageId(cylatroEbay_user oEbayUser)
        {
            return DB.getScalar<long>("SELECT ISNULL(ebay_user.kAddItemErrorMax, 0) FROM dbo.ebay_user WHERE ebay_user.kEbayuser = @kEbayuser",
                new pelriTix("@kEbayuser", oEbayUser.kEbayuser));
        }

        /// <summary>Merkt sich die Schlüssel der zuletzt abgeholten Einstellergebnisse des Kontos.</summary>
        public static void SetHighestMessageIds(cylatroEbay_user oEbayUser, long kSuccessMax, long kErrorMax)
        {
            DB.executeNonQuery("UPDATE dbo.ebay_user SET kAddItemSuccessMax = @kSuccessMax, kAddItemErrorMax = @kErrorMax WHERE kEbayuser = @kEbayuser",
                new pelriTix("@kSuccessMax", kSuccessMax), new pelriTix("@kErrorMax", kErrorMax), new pelriTix("@kEbayuser", oEbayUser.kEbayuser));
        }

        /// <summary>Die eBay-Seiten der nicht gesperrten Konten mit der Version ihrer Metadaten (SiteID, nVersion; NULL ohne).</summary>
        public static List<cylatroObject> GetSitesForMetaData()
        {
            var lSeiten = new cylatroObjectList<cylatroObject>();
            lSeiten.fillListFromDB(@"SELECT ebay_xx_sites.SiteID, ebay_xx_sites.nVersion FROM dbo.ebay_xx_sites
                WHERE ebay_xx_sites.SiteID IN (SELECT ebay_user.SiteId FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0)", true);
            return lSeiten.lObject;
        }

        /// <summary>Setzt die Version der Metadaten einer eBay-Seite, nachdem sie geladen sind.</summary>
        public static void SetMetaDataVersion(int nSiteId, int nVersion)
        {
            DB.executeNonQuery("UPDATE dbo.ebay_xx_sites SET nVersion = @nVersion WHERE SiteID = @SiteID",
                new pelriTix("@nVersion", nVersion), new pelriTix("@SiteID", nSiteId));
        }

        /// <summary>Die laufenden Angebote, deren Ende (EndTime) vorbei ist: eBay wird gefragt, ob sie beendet sind (ItemID).</summary>
        public static List<cylatroObject> GetItemsForRuntimeCheck()
        {
            var lAngebote = new cylatroObjectList<cylatroObject>();
            lAngebote.fillListFromDB("SELECT ebay_item.ItemID FROM dbo.ebay_item WHERE " + Laufend + " AND ebay_item.EndTime < GETDATE()", true);
            return lAngebote.lObject;
        }

        /// <summary>
        /// Die laufenden Angebote ohne Variationen des Kontos, deren Menge vom verfügbaren Bestand ihres Artikels abweicht
        /// (kItem, ItemID und die neue Menge nMenge, der Bestand, nicht unter 0).
        /// </summary>
        public static List<cylatroObject> GetStockChanges(int kEbayuser)
        {
            var lAngebote = new cylatroObjectList<cylatroObject>();
            lAngebote.fillListFromDB(@"SELECT ebay_item.kItem, ebay_item.ItemID, " + VerfuegbareMenge + @" AS nMenge FROM dbo.ebay_item
                LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = ebay_item.kArtikel
                WHERE " + Laufend + @" AND ebay_item.kEbayUser = @kEbayuser AND ISNULL(ebay_item.nVariationenAktiv, 0) = 0
                AND ebay_item.Quantity <> " + VerfuegbareMenge, true, new pelriTix("@kEbayuser", kEbayuser));
            return lAngebote.lObject;
        }

        private const string VerfuegbareMenge = "CASE WHEN ISNULL(vLagerbestandEx.fVerfuegbar, 0) < 0 THEN 0 ELSE CAST(FLOOR(ISNULL(vLagerbestandEx.fVerfuegbar, 0)) AS INT) END";

        /// <summary>Wie viele laufende Angebote des Kontos eine andere Menge haben als den Bestand ihres Artikels.</summary>
        public static int CheckStockChanges(int kEbayuser)
        {
            return GetStockChanges(kEbayuser).Count;
        }

        /// <summary>Setzt die Menge eines Angebots (nachdem eBay sie übernommen hat).</summary>
        public static void UpdateItemQuantity(int kItem, int nMenge)
        {
            DB.executeNonQuery("UPDATE dbo.ebay_item SET Quantity = @nMenge WHERE kItem = @kItem", new pelriTix("@nMenge", nMenge), new pelriTix("@kItem", kItem));
        }

        /// <summary>
        /// Die Vorlagen des Kontos, die automatisch eingestellt werden (nAutomatischEinstellen), deren Artikel Bestand hat und
        /// von dem auf dem Konto kein Angebot einzustellen ist oder läuft (kItem, kArtikel).
        /// </summary>
        public static List<cylatroEbay_item> GetOrdersToGenerate(int kEbayuser)
        {
            var lVorlagen = new cylatroEbay_itemList();
            lVorlagen.fillListFromDB(@"SELECT ebay_item.kItem, ebay_item.kArtikel FROM dbo.ebay_item
                JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = ebay_item.kArtikel
                WHERE ebay_item.kEbayUser = @kEbayuser AND ebay_item.Type = 'V' AND ebay_item.nAutomatischEinstellen = 1
                AND vLagerbestandEx.fVerfuegbar > 0
                AND NOT EXISTS (SELECT 1 FROM dbo.ebay_item AS angebot WHERE angebot.Type = 'L' AND angebot.kArtikel = ebay_item.kArtikel
                    AND angebot.kEbayUser = ebay_item.kEbayUser AND (angebot.Sent = 'N' OR angebot.Status = 3))", true, new pelriTix("@kEbayuser", kEbayuser));
            return lVorlagen.lObject;
        }

        /// <summary>Macht die Kopie <paramref name="kNeu"/> der Vorlage zu einem Angebot, das einzustellen ist (Status 0, nicht gesendet).</summary>
        public static void UpdateItemStatusToNotSent(cylatroEbay_item oVorlage, int kNeu)
        {
            DB.executeNonQuery("UPDATE dbo.ebay_item SET Type = 'L', Sent = 'N', Status = 0, nFehler = 0, kPlanung = 0 WHERE kItem = @kNeu AND kArtikel = @kArtikel",
                new pelriTix("@kNeu", kNeu), new pelriTix("@kArtikel", oVorlage.kArtikel));
        }

        /// <summary>
        /// Die einzustellenden Angebote ohne Variationen fordern höchstens den verfügbaren Bestand ihres Artikels an.
        /// </summary>
        public static void UpdateQuantity()
        {
            DB.executeNonQuery(@"UPDATE ebay_item SET Quantity = " + VerfuegbareMenge + @" FROM dbo.ebay_item
                LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = ebay_item.kArtikel
                WHERE " + Einzustellen + " AND ISNULL(ebay_item.nVariationenAktiv, 0) = 0 AND ebay_item.Quantity > " + VerfuegbareMenge);
        }

        /// <summary>Die einzustellenden Angebote des Kontos mit der Fehlermeldung <paramref name="cMeldung"/> (kItem).</summary>
        public static List<cylatroEbay_item> GetItemsWithNoStockError(int kEbayuser, string cMeldung)
        {
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB(@"SELECT DISTINCT ebay_item.kItem FROM dbo.ebay_item
                JOIN dbo.ebay_item_adderror ON ebay_item_adderror.kItem = ebay_item.kItem
                WHERE " + Einzustellen + " AND ebay_item.kEbayUser = @kEbayuser AND ebay_item_adderror.ShortMessage = @cMeldung",
                true, new pelriTix("@kEbayuser", kEbayuser), new pelriTix("@cMeldung", cMeldung));
            return lAngebote.lObject;
        }

        /// <summary>Die einzustellenden Angebote ohne Variationen des Kontos ohne Fehler, deren Menge 0 ist (kItem).</summary>
        public static List<cylatroEbay_item> GetItemsWithNoStock(int kEbayuser)
        {
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB(@"SELECT ebay_item.kItem FROM dbo.ebay_item
                WHERE " + Einzustellen + @" AND ebay_item.kEbayUser = @kEbayuser AND ebay_item.Status = 0 AND ISNULL(ebay_item.nFehler, 0) = 0
                AND ISNULL(ebay_item.nVariationenAktiv, 0) = 0 AND ISNULL(ebay_item.Quantity, 0) <= 0", true, new pelriTix("@kEbayuser", kEbayuser));
            return lAngebote.lObject;
        }

        /// <summary>Setzt den Status eines Angebots und ob ein Fehler aufgetreten ist (<paramref name="nFehler"/> 1).</summary>
        public static void UpdateItemStatus(int kItem, int nFehler, int nStatus)
        {
            DB.executeNonQuery("UPDATE dbo.ebay_item SET nFehler = @nFehler, Status = @nStatus WHERE kItem = @kItem",
                new pelriTix("@nFehler", nFehler), new pelriTix("@nStatus", nStatus), new pelriTix("@kItem", kItem));
        }

        /// <summary>
        /// Die Angebote des Kontos im Status <paramref name="nStatus"/>, die Premium oder Galerie Plus nutzen, obwohl die
        /// globalen eBay-Einstellungen (ebay_einstellungen) sie abgeschaltet haben (kItem).
        /// </summary>
        public static List<cylatroEbay_item> GetItemsForGalleryOrPremium(int kEbayuser, int nStatus)
        {
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB(@"SELECT ebay_item.kItem FROM dbo.ebay_item
                LEFT JOIN dbo.ebay_einstellungen ON ebay_einstellungen.kEbayEinstellungen = 1
                WHERE ebay_item.Type = 'L' AND ebay_item.kEbayUser = @kEbayuser AND ebay_item.Status = @nStatus AND ISNULL(ebay_item.nFehler, 0) = 0
                AND ((ISNULL(ebay_item.nPremium, 0) > 0 AND ISNULL(ebay_einstellungen.UsePremium, 0) = 0)
                    OR (ebay_item.GalleryType = 'Plus' AND ISNULL(ebay_einstellungen.UseGalleryPlus, 0) = 0))",
                true, new pelriTix("@kEbayuser", kEbayuser), new pelriTix("@nStatus", nStatus));
            return lAngebote.lObject;
        }

        /// <summary>Wahr, wenn das Konto einzustellende Angebote ohne Fehler hat.</summary>
        public static bool ItemRuntimeChanged(int kEbayuser)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM dbo.ebay_item WHERE " + Einzustellen + " AND ebay_item.kEbayUser = @kEbayuser AND ebay_item.Status = 0 AND ISNULL(ebay_item.nFehler, 0) = 0",
                new pelriTix("@kEbayuser", kEbayuser)) > 0;
        }

        /// <summary>Die einzustellenden Angebote des Kontos ohne Fehler (alle Spalten).</summary>
        public static List<cylatroEbay_item> GetItemsToAdd(int kEbayuser)
        {
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB("SELECT ebay_item.* FROM dbo.ebay_item WHERE " + Einzustellen + " AND ebay_item.kEbayUser = @kEbayuser AND ebay_item.Status = 0 AND ISNULL(ebay_item.nFehler, 0) = 0",
                true, new pelriTix("@kEbayuser", kEbayuser));
            return lAngebote.lObject;
        }

        /// <summary>Wahr, wenn laufende Angebote des Kontos auf ihre Änderung bei eBay warten (ebay_geaenderte_laufende_angebote).</summary>
        public static bool CheckPendingOrderChanges(int kEbayuser)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM dbo.ebay_geaenderte_laufende_angebote JOIN dbo.ebay_item ON ebay_item.kItem = ebay_geaenderte_laufende_angebote.kItem WHERE "
                + Laufend + " AND ebay_item.kEbayUser = @kEbayuser", new pelriTix("@kEbayuser", kEbayuser)) > 0;
        }

        /// <summary>Die laufenden Angebote des Kontos, die auf ihre Änderung bei eBay warten (alle Spalten).</summary>
        public static List<cylatroEbay_item> GetItemsToRevise(int kEbayuser)
        {
            var lAngebote = new cylatroEbay_itemList();
            lAngebote.fillListFromDB("SELECT ebay_item.* FROM dbo.ebay_item WHERE " + Laufend
                + " AND ebay_item.kEbayUser = @kEbayuser AND ebay_item.kItem IN (SELECT ebay_geaenderte_laufende_angebote.kItem FROM dbo.ebay_geaenderte_laufende_angebote)",
                true, new pelriTix("@kEbayuser", kEbayuser));
            return lAngebote.lObject;
        }

        /// <summary>
        /// Nimmt die Änderungen der Angebote aus der Warteschlange, die nicht mehr laufen (beendet, gelöscht, neu einzustellen):
        /// der Abgleich sendet nur die Änderungen laufender Angebote (GetItemsToRevise), die der anderen warteten für immer.
        /// </summary>
        public static int RemoveChangesOfItemsNotRunning()
        {
            return DB.executeNonQuery("DELETE FROM dbo.ebay_geaenderte_laufende_angebote WHERE NOT EXISTS (SELECT 1 FROM dbo.ebay_item WHERE ebay_item.kItem = ebay_geaenderte_laufende_angebote.kItem AND "
                + Laufend + ")");
        }

        /// <summary>Nimmt ein Angebot aus der Warteschlange der Änderungen, nachdem eBay sie übernommen hat.</summary>
        public static void RemovePendingChange(int kItem)
        {
            DB.executeNonQuery("DELETE FROM dbo.ebay_geaenderte_laufende_angebote WHERE kItem = @kItem", new pelriTix("@kItem", kItem));
        }
    }
}
