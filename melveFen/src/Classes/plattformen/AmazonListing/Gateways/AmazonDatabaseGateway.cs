using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// The listing's reads of accounts, articles and their variations, and of the Amazon variations the Wawi's are mapped
    /// to (pf_amazon_variationen, pf_amazon_variationtheme, pf_amazon_variation_mapping; chosen, README).
    /// </summary>
    public class AmazonDatabaseGateway : IAmazonDatabaseGateway
    {
        private int _vaterArtikelKey;

        /// <summary>
        /// True where no Amazon account (pf_user) is active.
        /// </summary>
        public bool HasNoAmazonAccount()
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM pf_user WHERE nAktiv = 1") == 0;
        }

        public IJallaZa GetArtikel(int artikelKey)
        {
            return new jallaZa(artikelKey);
        }

        public string GetArtikelnameForPlattform(int artikelKey, int plattformKey)
        {
            return GetBeschreibung("cName", artikelKey, plattformKey);
        }

        public string GetArtikeldescriptionForPlattform(int artikelKey, int plattformKey)
        {
            return GetBeschreibung("cBeschreibung", artikelKey, plattformKey);
        }

        /// <summary>
        /// The article's text in the standard language for the marketplace, else the Wawi's own (platform 1), as the list
        /// of the self-made listings reads it.
        /// </summary>
        private static string GetBeschreibung(string spalte, int artikelKey, int plattformKey)
        {
            return DB.getScalar("SELECT TOP 1 tArtikelBeschreibung." + spalte + " FROM tArtikelBeschreibung " +
                                "JOIN tSpracheUsed ON tSpracheUsed.kSprache = tArtikelBeschreibung.kSprache AND tSpracheUsed.nStandard = 1 " +
                                "WHERE tArtikelBeschreibung.kArtikel = @kArtikel AND tArtikelBeschreibung.kPlattform IN (1, @kPlattform) " +
                                "ORDER BY CASE WHEN tArtikelBeschreibung.kPlattform = @kPlattform THEN 0 ELSE 1 END",
                                new pelriTix("@kArtikel", artikelKey), new pelriTix("@kPlattform", plattformKey));
        }

        /// <summary>
        /// The account's items waiting to be sent on the marketplace (status one), at most max entries, oldest first.
        /// </summary>
        public List<ArtikelForAmazon> GetArtikelWithStatusOne(int plattfomKey, int kUser, int max)
        {
            var artikel = new List<ArtikelForAmazon>();
            foreach (DataRow row in DB.getDataRows("SELECT TOP (@nMax) kItem, kArtikel, kUser, kGroup FROM pf_amazon_Item " +
                                                               "WHERE kPlattform = @kPlattform AND kUser = @kUser AND nStatus = @nStatus ORDER BY kItem",
                                                               new pelriTix("@nMax", max), new pelriTix("@kPlattform", plattfomKey), new pelriTix("@kUser", kUser),
                                                               new pelriTix("@nStatus", (short)cylatroPf_amazon_itemBase.Datentypname.TYPE_ANGEBOTE)).Rows)
            {
                artikel.Add(new ArtikelForAmazon
                {
                    ArtikelKey = System.Convert.ToInt32(row["kArtikel"]),
                    ItemKey = System.Convert.ToInt32(row["kItem"]),
                    UserKey = System.Convert.ToInt32(row["kUser"]),
                    GroupKey = System.Convert.ToInt32(row["kGroup"])
                });
            }
            return artikel;
        }

        /// <summary>
        /// True where the article is the father of a variation combination (tArtikel.nIstVater = 1).
        /// </summary>
        public bool IsParentArtikel(int artikelKey)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM tArtikel WHERE kArtikel = @kArtikel AND nIstVater = 1", new pelriTix("@kArtikel", artikelKey)) > 0;
        }

        /// <summary>
        /// The father article whose variations the variation reads below take.
        /// </summary>
        public void SetVaterArtikelKey(int parentKey)
        {
            _vaterArtikelKey = parentKey;
        }

        /// <summary>
        /// The variations of the father article (tEigenschaft, by their name in the standard language), each with the
        /// Amazon variation it is mapped to (pf_amazon_variation_mapping; 0: none).
        /// </summary>
        public Dictionary<string, int> GetWawiVariationToAmazonMap()
        {
            var map = new Dictionary<string, int>();
            foreach (DataRow row in DB.getDataRows("SELECT tEigenschaftSprache.cName, ISNULL(pf_amazon_variation_mapping.kAmazonVariationen, 0) AS kAmazonVariationen " +
                                                   "FROM tEigenschaft " +
                                                   "JOIN tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaft.kEigenschaft " +
                                                   "JOIN tSpracheUsed ON tSpracheUsed.kSprache = tEigenschaftSprache.kSprache AND tSpracheUsed.nStandard = 1 " +
                                                   "LEFT JOIN pf_amazon_variation_mapping ON pf_amazon_variation_mapping.cWawiVariation = tEigenschaftSprache.cName " +
                                                   "WHERE tEigenschaft.kArtikel = @kArtikel ORDER BY tEigenschaft.kEigenschaft",
                                                   new pelriTix("@kArtikel", _vaterArtikelKey)).Rows)
            {
                map[Convert.ToString(row["cName"])] = Convert.ToInt32(row["kAmazonVariationen"]);
            }
            return map;
        }

        /// <summary>
        /// nur nicht leere Key.Values: the father article's variations that are mapped to an Amazon variation.
        /// </summary>
        public Dictionary<string, int> GetNotEmptyWawiVariationToAmazonMap()
        {
            return GetWawiVariationToAmazonMap().Where(pair => pair.Value > 0).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// The id of the field that takes the value of a Wawi variation: that of the Amazon variation it is mapped to.
        /// </summary>
        public string GetItemIdToAddVariationValue(string variationName)
        {
            return DB.getScalar("SELECT TOP 1 pf_amazon_variationen.cItemId FROM pf_amazon_variation_mapping " +
                                "JOIN pf_amazon_variationen ON pf_amazon_variationen.kAmazonVariationen = pf_amazon_variation_mapping.kAmazonVariationen " +
                                "WHERE pf_amazon_variation_mapping.cWawiVariation = @cWawiVariation",
                                new pelriTix("@cWawiVariation", variationName));
        }

        /// <summary>
        /// The variation values of a child article's combination (tEigenschaftKombiWert), by variation name, in the
        /// language given (0: the standard language).
        /// </summary>
        public Dictionary<string, string> GetEigenschaftkombiWerteForChildArtikel(int artikelKey, int sprachePlattformKey)
        {
            var werte = new Dictionary<string, string>();
            foreach (DataRow row in DB.getDataRows("SELECT tEigenschaftSprache.cName AS cEigenschaftName, tEigenschaftWertSprache.cName AS cEigenschaftWertName FROM tArtikel " +
                                                   "JOIN tEigenschaftKombiWert ON tArtikel.kEigenschaftKombi = tEigenschaftKombiWert.kEigenschaftKombi " +
                                                   "JOIN tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaftKombiWert.kEigenschaft " +
                                                   "JOIN tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = tEigenschaftKombiWert.kEigenschaftWert AND tEigenschaftWertSprache.kSprache = tEigenschaftSprache.kSprache " +
                                                   "WHERE tArtikel.kArtikel = @kArtikel AND tEigenschaftSprache.kSprache = " +
                                                   "CASE WHEN @kSprache > 0 THEN @kSprache ELSE (SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1) END",
                                                   new pelriTix("@kArtikel", artikelKey), new pelriTix("@kSprache", sprachePlattformKey)).Rows)
            {
                werte[Convert.ToString(row["cEigenschaftName"])] = Convert.ToString(row["cEigenschaftWertName"]);
            }
            return werte;
        }

        /// <summary>
        /// The fields of the Amazon variations that are no part of the variation theme.
        /// </summary>
        public List<string> GetAmazonItemsToHide(string variationtheme)
        {
            return ItemIds("SELECT DISTINCT cItemId FROM pf_amazon_variationen WHERE kAmazonVariationen NOT IN " +
                           "(SELECT kAmazonVariationen FROM pf_amazon_variationtheme WHERE cVariationTheme = @cVariationTheme)",
                           new pelriTix("@cVariationTheme", variationtheme ?? ""));
        }

        /// <summary>
        /// The fields of all Amazon variations, which take the mapped variation values.
        /// </summary>
        public List<string> GetAllAmazonVariationAndMappedItems()
        {
            return ItemIds("SELECT DISTINCT cItemId FROM pf_amazon_variationen");
        }

        public bool HasVariationThemeNumberOfMappings(int numberOfMappings, string variationTheme)
        {
            return GetNumberOfMappingsForVariationTheme(variationTheme) == numberOfMappings;
        }

        public bool HasVariationThemeMappingWithAmazonVariation(string variationTheme, int amazonVariationkey)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM pf_amazon_variationtheme WHERE cVariationTheme = @cVariationTheme AND kAmazonVariationen = @kAmazonVariationen",
                                     new pelriTix("@cVariationTheme", variationTheme), new pelriTix("@kAmazonVariationen", amazonVariationkey)) > 0;
        }

        /// <summary>
        /// The number of Amazon variations the variation theme consists of.
        /// </summary>
        public int GetNumberOfMappingsForVariationTheme(string variationTheme)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM pf_amazon_variationtheme WHERE cVariationTheme = @cVariationTheme", new pelriTix("@cVariationTheme", variationTheme));
        }

        public IEnumerable<IJallaZa> GetChildartikelFindByVaterArtikel(int vaterArtikelkey)
        {
            return jallaZaList.FindByVaterArtikel(vaterArtikelkey);
        }

        /// <summary>
        /// The names of the Wawi's variations in the standard language.
        /// </summary>
        public List<string> GetWawiVariationen()
        {
            return DB.getDataRows("SELECT DISTINCT tEigenschaftSprache.cName FROM tEigenschaftSprache " +
                                  "JOIN tSpracheUsed ON tSpracheUsed.kSprache = tEigenschaftSprache.kSprache AND tSpracheUsed.nStandard = 1 " +
                                  "WHERE LEN(ISNULL(tEigenschaftSprache.cName, '')) > 0 ORDER BY tEigenschaftSprache.cName")
                     .Rows.Cast<DataRow>().Select(row => Convert.ToString(row["cName"])).ToList();
        }

        /// <summary>
        /// The Amazon variations (pf_amazon_variationen) by key, with their names.
        /// </summary>
        public Dictionary<int, string> GetAmazonVariationen()
        {
            return DB.getDataRows("SELECT kAmazonVariationen, cName FROM pf_amazon_variationen ORDER BY cName")
                     .Rows.Cast<DataRow>().ToDictionary(row => Convert.ToInt32(row["kAmazonVariationen"]), row => Convert.ToString(row["cName"]));
        }

        /// <summary>
        /// Each mapped Wawi variation with the key of its Amazon variation.
        /// </summary>
        public Dictionary<string, int> GetWawiToAmazonVariationMappings()
        {
            return DB.getDataRows("SELECT cWawiVariation, kAmazonVariationen FROM pf_amazon_variation_mapping")
                     .Rows.Cast<DataRow>().ToDictionary(row => Convert.ToString(row["cWawiVariation"]), row => Convert.ToInt32(row["kAmazonVariationen"]));
        }

        public bool IsWawiMappedToAmazonVariation(string wawiVariation, int amazonVariationenKey)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation AND kAmazonVariationen = @kAmazonVariationen",
                                     new pelriTix("@cWawiVariation", wawiVariation), new pelriTix("@kAmazonVariationen", amazonVariationenKey)) > 0;
        }

        /// <summary>
        /// Maps the Wawi variation to the Amazon variation, in place of any mapping it had.
        /// </summary>
        public void AddWawiToAmazonVariationMapping(string wawiVariation, int amazonVariationenKey)
        {
            DB.executeNonQuery("DELETE FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation; " +
                               "INSERT INTO pf_amazon_variation_mapping (cWawiVariation, kAmazonVariationen) VALUES (@cWawiVariation, @kAmazonVariationen)",
                               new pelriTix("@cWawiVariation", wawiVariation), new pelriTix("@kAmazonVariationen", amazonVariationenKey));
        }

        public void DeleteWawiToAmazonVariationMapping(string wawiVariation)
        {
            DB.executeNonQuery("DELETE FROM pf_amazon_variation_mapping WHERE cWawiVariation = @cWawiVariation", new pelriTix("@cWawiVariation", wawiVariation));
        }

        /// <summary>
        /// Gives the article a fictional variation (tEigenschaft with its name in the standard language) with its one value,
        /// as the eBay offer import writes new variations.
        /// </summary>
        public void AddVariationToArtikel(int artikelKey, string variationName, string wertName)
        {
            int kSprache = cylatroSpracheusedList.Standard.kSprache;
            var eigenschaft = new cylatroEigenschaft { kArtikel = artikelKey };
            eigenschaft.SetStandardValues();
            eigenschaft.insertInDB();
            new cylatroEigenschaftsprache { kEigenschaft = eigenschaft.kEigenschaft, kSprache = kSprache, cName = variationName }.insertInDB();
            var eigenschaftwert = new cylatroEigenschaftwert { kEigenschaft = eigenschaft.kEigenschaft };
            eigenschaftwert.setStandardValues();
            eigenschaftwert.insertInDB();
            new cylatroEigenschaftwertsprache { kEigenschaftWert = eigenschaftwert.kEigenschaftWert, kSprache = kSprache, cName = wertName }.insertInDB();
        }

        /// <summary>
        /// The variations of an article that have one value only (as its fictional ones), by their name in the standard
        /// language, with that value.
        /// </summary>
        public Dictionary<string, string> GetEigenschaftWerteOfArtikel(int artikelKey)
        {
            var werte = new Dictionary<string, string>();
            foreach (DataRow row in DB.getDataRows("SELECT tEigenschaftSprache.cName AS cEigenschaftName, tEigenschaftWertSprache.cName AS cEigenschaftWertName FROM tEigenschaft " +
                                                   "JOIN tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaft.kEigenschaft " +
                                                   "JOIN tSpracheUsed ON tSpracheUsed.kSprache = tEigenschaftSprache.kSprache AND tSpracheUsed.nStandard = 1 " +
                                                   "JOIN tEigenschaftWert ON tEigenschaftWert.kEigenschaft = tEigenschaft.kEigenschaft " +
                                                   "JOIN tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = tEigenschaftWert.kEigenschaftWert AND tEigenschaftWertSprache.kSprache = tEigenschaftSprache.kSprache " +
                                                   "WHERE tEigenschaft.kArtikel = @kArtikel AND (SELECT COUNT(*) FROM tEigenschaftWert AS andererWert WHERE andererWert.kEigenschaft = tEigenschaft.kEigenschaft) = 1 " +
                                                   "ORDER BY tEigenschaft.kEigenschaft",
                                                   new pelriTix("@kArtikel", artikelKey)).Rows)
            {
                werte[Convert.ToString(row["cEigenschaftName"])] = Convert.ToString(row["cEigenschaftWertName"]);
            }
            return werte;
        }

        public List<IAmazonVariationen> GetAmazonVariationsOfVariationTheme(string variationtheme)
        {
            return DB.getDataRows("SELECT pf_amazon_variationen.kAmazonVariationen, pf_amazon_variationen.cName, pf_amazon_variationen.cItemId FROM pf_amazon_variationtheme " +
                                  "JOIN pf_amazon_variationen ON pf_amazon_variationen.kAmazonVariationen = pf_amazon_variationtheme.kAmazonVariationen " +
                                  "WHERE pf_amazon_variationtheme.cVariationTheme = @cVariationTheme ORDER BY pf_amazon_variationen.kAmazonVariationen",
                                  new pelriTix("@cVariationTheme", variationtheme))
                     .Rows.Cast<DataRow>().Select(row => (IAmazonVariationen)new AmazonVariationen
                     {
                         kAmazonVariationen = Convert.ToInt32(row["kAmazonVariationen"]),
                         cName = Convert.ToString(row["cName"]),
                         cItemId = Convert.ToString(row["cItemId"])
                     }).ToList();
        }

        /// <summary>
        /// The account's items on the marketplace among the given ones, whatever their status.
        /// </summary>
        public List<ArtikelForAmazon> GetArtikelWithAnyStatus(int plattfomKey, int kUser, IEnumerable<int> itemIds)
        {
            var artikel = new List<ArtikelForAmazon>();
            foreach (int kItem in itemIds)
            {
                foreach (DataRow row in DB.getDataRows("SELECT kItem, kArtikel, kUser, kGroup FROM pf_amazon_Item WHERE kItem = @kItem AND kPlattform = @kPlattform AND kUser = @kUser",
                                                       new pelriTix("@kItem", kItem), new pelriTix("@kPlattform", plattfomKey), new pelriTix("@kUser", kUser)).Rows)
                {
                    artikel.Add(new ArtikelForAmazon
                    {
                        ArtikelKey = Convert.ToInt32(row["kArtikel"]),
                        ItemKey = Convert.ToInt32(row["kItem"]),
                        UserKey = Convert.ToInt32(row["kUser"]),
                        GroupKey = Convert.ToInt32(row["kGroup"])
                    });
                }
            }
            return artikel;
        }

        /// <summary>
        /// The active Amazon accounts (pf_user.nAktiv).
        /// </summary>
        public IEnumerable<IMiroDex> GetActiveUsers()
        {
            return miroDexList.FindByAktiv(1);
        }

        public ICylatroPlattform GetPlattform(int plattformKey)
        {
            var plattform = new cylatroPlattform();
            plattform.fillFromDB(plattformKey);
            return plattform;
        }

        public string GetCArtNrFromArtikel(int artikelKey)
        {
            return DB.getScalar("SELECT cArtNr FROM tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", artikelKey));
        }

        /// <summary>
        /// The article's name for the Wawi itself (platform 1).
        /// </summary>
        public string GetArtikelName(int artikelKey)
        {
            return GetArtikelnameForPlattform(artikelKey, 1);
        }

        /// <summary>
        /// The account's own marketplace and, for an EU account (nEU), those of the other active categories.
        /// </summary>
        public IEnumerable<ICylatroPlattform> GetSupportedPlatfformsForUser(IMiroDex selectedAmazonKonto)
        {
            var plattformen = new List<int> { selectedAmazonKonto.nPlattform };
            if (selectedAmazonKonto.nEU == 1)
            {
                plattformen.AddRange(DB.getDataRows("SELECT DISTINCT kPlattform FROM pf_amazon_group WHERE nAktiv = 1 AND kPlattform <> @kPlattform ORDER BY kPlattform",
                                                    new pelriTix("@kPlattform", selectedAmazonKonto.nPlattform))
                                       .Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row["kPlattform"])));
            }
            return plattformen.Select(GetPlattform).ToList();
        }

        /// <summary>
        /// True where one of the articles is a partial-quantity article (tArtikel.nIstTeilmengenArtikel).
        /// </summary>
        public bool AnyIsTeilmengenArtikel(List<ArtikelKey> artikelKeys)
        {
            return artikelKeys.Any(artikelKey => DB.getScalar<int>("SELECT COUNT(*) FROM tArtikel WHERE kArtikel = @kArtikel AND nIstTeilmengenArtikel = 1",
                                                                   new pelriTix("@kArtikel", artikelKey.GetIdentifier())) > 0);
        }

        private static List<string> ItemIds(string sql, params pelriTix[] parameter)
        {
            return DB.getDataRows(sql, parameter).Rows.Cast<DataRow>().Select(row => Convert.ToString(row["cItemId"])).ToList();
        }
    }
}
