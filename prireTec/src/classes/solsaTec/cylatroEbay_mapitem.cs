using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using prireTec.Ebay;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_mapitem: ein eBay-Angebot, das der Angebotsimport (EbayLeecherController) geladen hat und
    /// einem Artikel zuordnet. Den Tabellennamen nennt der Angebotsimport (TRUNCATE TABLE [ebay_mapitem]); den Schlüssel
    /// nennt keine Datei: kEbay_mapitem ist nach dem Schlüssel der Suchtexte (kEbay_mapitemSuchString) gewählt.
    /// Das Angebot selbst steht als JSON in cJSON, wie es der eBay-Dienst liefert (die Feldnamen der Trading API, wie die
    /// Antworten in EbaySchnittstelleClasses); die Spalte nennt keine Datei. Die Spalten der Zuordnung sind nach den
    /// Eigenschaften des Angebotsimports benannt.
    /// </summary>
    public class cylatroEbay_mapitem : cylatroEbay_mapitemBase
    {
        private JObject _jObject;
        private string _jObjectText;
        private List<Variation> _variationen;

        public cylatroEbay_mapitem()
            : base("ebay_mapitem", "kEbay_mapitem")
        {
        }

        public int kEbay_mapitem
        {
            get { return getInt("kEbay_mapitem"); }
            set { set("kEbay_mapitem", value); }
        }

        /// <summary>Die Angebotsnummer bei eBay.</summary>
        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        /// <summary>Das eBay-Konto, dessen Angebot es ist.</summary>
        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        /// <summary>Das Angebot, wie der eBay-Dienst es geliefert hat (JSON).</summary>
        public string cJSON
        {
            get { return get("cJSON", true); }
            set { set("cJSON", value); }
        }

        public ZuordnungsStatus zuordnungsStatus
        {
            get { return (ZuordnungsStatus)GetInt32OrDefault("nZuordnungsStatus"); }
            set { set("nZuordnungsStatus", (int)value); }
        }

        /// <summary>Der zugeordnete Artikel (0: keiner).</summary>
        public int kArtikel
        {
            get { return GetInt32OrDefault("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public string ArtikelNummer
        {
            get { return GetStringOrDefault("ArtikelNummer"); }
            set { set("ArtikelNummer", value); }
        }

        public string ArtikelName
        {
            get { return GetStringOrDefault("ArtikelName"); }
            set { set("ArtikelName", value); }
        }

        public int kKategorie
        {
            get { return GetInt32OrDefault("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kVaterArtikel
        {
            get { return GetInt32OrDefault("kVaterArtikel"); }
            set { set("kVaterArtikel", value); }
        }

        public bool istArtikelAktiv
        {
            get { return GetInt32OrDefault("nIstArtikelAktiv") == 1; }
            set { set("nIstArtikelAktiv", value ? 1 : 0); }
        }

        /// <summary>Ob der Vaterartikel aktiv ist; null ohne Vaterartikel.</summary>
        public bool? istVaterArtikelAktiv
        {
            get { return kVaterArtikel > 0 ? GetInt32OrDefault("nIstVaterArtikelAktiv") == 1 : (bool?)null; }
            set { set("nIstVaterArtikelAktiv", value == true ? 1 : 0); }
        }

        /// <summary>Die Suchtexte, mit denen die Artikelbeschreibung aus dem Angebot geschnitten wird (0: keine).</summary>
        public int kEbay_mapitemSuchString
        {
            get { return GetInt32OrDefault("kEbay_mapitemSuchString"); }
            set { set("kEbay_mapitemSuchString", value); }
        }

        /// <summary>Die Eigenschaft des Artikels, nach deren Werten die Variationsbilder gehen.</summary>
        public int kEigenschaft
        {
            get { return GetInt32OrDefault("kEigenschaft"); }
            set { set("kEigenschaft", value); }
        }

        public bool IsMappedToVariationsWithDifferentSkus
        {
            get { return GetInt32OrDefault("nVariationenMitAnderenSkus") == 1; }
            set { set("nVariationenMitAnderenSkus", value ? 1 : 0); }
        }

        public bool IstZugeordnet => kArtikel > 0;

        public bool IstArtikelBeschreibungExtrahiert => kEbay_mapitemSuchString > 0;

        /// <summary>Das Angebot als JSON-Objekt; wirft, wenn cJSON kein gültiges Angebot ist.</summary>
        public JObject JObject
        {
            get
            {
                string text = cJSON;
                if (_jObject == null || !ReferenceEquals(_jObjectText, text))
                {
                    _jObject = JObject.Parse(text);
                    _jObjectText = text;
                    _variationen = null;
                }
                return _jObject;
            }
        }

        private string Text(string pfad) => (string)JObject.SelectToken(pfad) ?? string.Empty;

        private decimal Zahl(string pfad) => decimal.TryParse((string)JObject.SelectToken(pfad), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal wert) ? wert : 0;

        public string Title => Text("Title");

        public string SKU => (string)JObject.SelectToken("SKU");

        public int SiteID => (int)Zahl("SiteID");

        public string Currency => Text("Currency");

        public double CurrentPrice => (double)Zahl("SellingStatus.CurrentPrice");

        /// <summary>Die verfügbare Menge: die eingestellte abzüglich der verkauften.</summary>
        public int QuantityAvailable => (int)(Zahl("Quantity") - Zahl("SellingStatus.QuantitySold"));

        public DateTime EndTime => JObject.SelectToken("ListingDetails.EndTime")?.ToObject<DateTime>() ?? DateTime.MaxValue;

        public string ViewItemURL => Text("ListingDetails.ViewItemURL");

        /// <summary>Die Beschreibung des Angebots, wie sie ist (HTML).</summary>
        public string DescriptionJSONpure => Text("Description");

        /// <summary>Die Beschreibung mit zusammengefassten Leerräumen, wie sie der Browser zeigt und markieren lässt.</summary>
        public string DescriptionJSONprocessed => Regex.Replace(DescriptionJSONpure, @"\s+", " ");

        public string Ean => Text("ProductListingDetails.EAN");

        public string Upc => Text("ProductListingDetails.UPC");

        public string Isbn => Text("ProductListingDetails.ISBN");

        public string Hersteller => Text("ProductListingDetails.BrandMPN.Brand");

        public string Herstellernummer => Text("ProductListingDetails.BrandMPN.MPN");

        public string Zahlungshinweis => Text("PaymentInstructions");

        public List<string> PictureURLs => JObject.SelectToken("PictureDetails.PictureURL")?.Values<string>().ToList() ?? new List<string>();

        public int PrimaryCategoryIdJSON => (int)Zahl("PrimaryCategory.CategoryID");

        /// <summary>Der Pfad der Hauptkategorie, wie eBay ihn nennt ("Sammeln:Münzen:Euro").</summary>
        public string PrimaryCategoryPfadJSON => Text("PrimaryCategory.CategoryName");

        public List<string> PrimaryCategoryPfadListJSON => PrimaryCategoryPfadJSON.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        public ItemSpecifics ItemSpecificsJSON => NameValueList(JObject.SelectToken("ItemSpecifics.NameValueList"));

        public bool HasVariations => EbayVariationListJSON.Any();

        /// <summary>Die Variationen des Angebots; dieselben Objekte bei jedem Lesen, damit ihre Zuordnung bleibt.</summary>
        public List<Variation> EbayVariationListJSON
        {
            get
            {
                JObject angebot = JObject;
                return _variationen ??= (angebot.SelectToken("Variations.Variation") ?? new JArray()).Select(v => new Variation
                {
                    SKU = (string)v["SKU"],
                    StartPrice = v.Value<decimal?>("StartPrice") ?? 0,
                    QuantityAvailable = (v.Value<int?>("Quantity") ?? 0) - (v.SelectToken("SellingStatus.QuantitySold")?.Value<int>() ?? 0),
                    EAN = (string)v.SelectToken("VariationProductListingDetails.EAN"),
                    UPC = (string)v.SelectToken("VariationProductListingDetails.UPC"),
                    ISBN = (string)v.SelectToken("VariationProductListingDetails.ISBN"),
                    VariationSpecifics = Konstellation(v.SelectToken("VariationSpecifics.NameValueList"))
                }).ToList();
            }
        }

        /// <summary>Der Name der Variation, nach deren Werten die Bilder gehen.</summary>
        public string VariationPicturesSpecificName => Text("Variations.Pictures.VariationSpecificName");

        public EbayVariationenPictureInfo EbayVariationenPictureInfoObject => new EbayVariationenPictureInfo(
            VariationPicturesSpecificName,
            (JObject.SelectToken("Variations.Pictures.VariationSpecificPictureSet") ?? new JArray())
                .ToDictionary(set => (string)set["VariationSpecificValue"], set => set["PictureURL"]?.Values<string>().ToList() ?? new List<string>()));

        public cylatroEbay_userprofile EbayUserProfileVersand => Profil("SellerProfiles.SellerShippingProfile.ShippingProfileID");

        public cylatroEbay_userprofile EbayUserProfileZahlung => Profil("SellerProfiles.SellerPaymentProfile.PaymentProfileID");

        public cylatroEbay_userprofile EbayUserProfileRueckgabe => Profil("SellerProfiles.SellerReturnProfile.ReturnProfileID");

        public List<cylatroEbay_itemcompatibility> EbayItemcompatibilityListJSON => Zeilen<cylatroEbay_itemcompatibility>("ItemCompatibilityList.Compatibility");

        public List<cylatroEbay_itemcomp_bike> EbayItemcompBikeListJSON => Zeilen<cylatroEbay_itemcomp_bike>("ItemCompatibilityBikeList");

        public List<cylatroEbay_shippingserviceoptions> getEbayShippingServiceOptionListJSON() => Zeilen<cylatroEbay_shippingserviceoptions>("ShippingDetails.ShippingServiceOptions");

        public List<cylatroEbay_internationalshippingserviceoption> getEbayInternationalShippingServiceOptionListJSON() => Zeilen<cylatroEbay_internationalshippingserviceoption>("ShippingDetails.InternationalShippingServiceOption");

        /// <summary>Das eBay-Konto des Angebots.</summary>
        public cylatroEbay_user EbayUser => new cylatroEbay_user(kEbayuser);

        /// <summary>Der Schlüssel, unter dem ein vorhandenes Angebot dasselbe ist: die Angebotsnummer bei eBay.</summary>
        public string EbayItemKey => ItemID;

        /// <summary>
        /// Ein Angebot (ebay_item) aus dem geladenen Angebot und seiner Zuordnung: Konto, Seite, Artikel, Titel, Preis, Menge,
        /// Kategorie, Art und Dauer, Laufzeit und Adresse.
        /// </summary>
        public cylatroEbay_item getEbayItemFromJSONandSelf()
        {
            var ebayItem = new cylatroEbay_item
            {
                kEbayuser = kEbayuser,
                SiteID = SiteID,
                kArtikel = kArtikel,
                ItemID = ItemID,
                Title = Title,
                StartPrice = CurrentPrice,
                Currency = Currency,
                Quantity = Math.Max(QuantityAvailable, 0),
                PrimaryCategoryId = PrimaryCategoryIdJSON,
                ListingType = Text("ListingType"),
                ListingDuration = Text("ListingDuration"),
                PaymentInstructions = Zahlungshinweis,
                DispatchTimeMax = (int)Zahl("DispatchTimeMax"),
            };
            ebayItem.ListingURL = ViewItemURL;
            ebayItem.StartTime = JObject.SelectToken("ListingDetails.StartTime")?.ToObject<DateTime>() ?? DateTime.MinValue;
            ebayItem.EndTime = EndTime == DateTime.MaxValue ? DateTime.MinValue : EndTime;
            ebayItem.ApplicationData = (string)JObject.SelectToken("ApplicationData");
            return ebayItem;
        }

        /// <summary>Löst die Zuordnung zum Artikel: das Angebot ist wieder neu.</summary>
        public void unsetArtikelZuordnung()
        {
            kArtikel = 0;
            ArtikelNummer = string.Empty;
            ArtikelName = string.Empty;
            kKategorie = 0;
            kVaterArtikel = 0;
            istArtikelAktiv = false;
            istVaterArtikelAktiv = null;
            kEigenschaft = 0;
            IsMappedToVariationsWithDifferentSkus = false;
            zuordnungsStatus = ZuordnungsStatus.Neu;
        }

        private cylatroEbay_userprofile Profil(string pfad)
        {
            string profileId = (string)JObject.SelectToken(pfad);
            return string.IsNullOrEmpty(profileId) ? null : new cylatroEbay_userprofile { kEbayUser = kEbayuser, ProfileID = profileId };
        }

        /// <summary>Die Datensätze einer Liste des Angebots: jede Eigenschaft eines Eintrags ist eine Spalte der Tabelle.</summary>
        private List<T> Zeilen<T>(string pfad) where T : cylatroObject, new()
        {
            return (JObject.SelectToken(pfad) ?? new JArray()).OfType<JObject>().Select(eintrag =>
            {
                var zeile = new T();
                foreach (JProperty spalte in eintrag.Properties())
                {
                    zeile.addOrSetMember(spalte.Name, (string)spalte.Value);
                }
                return zeile;
            }).ToList();
        }

        private static ItemSpecifics NameValueList(JToken liste)
        {
            var specifics = new ItemSpecifics();
            foreach (JToken eintrag in liste ?? new JArray())
            {
                JToken werte = eintrag["Value"];
                specifics[(string)eintrag["Name"]] = werte is JArray array ? array.Values<string>().ToList() : new List<string> { (string)werte };
            }
            return specifics;
        }

        private static VariationsWertKonstellation Konstellation(JToken liste)
        {
            var konstellation = new VariationsWertKonstellation();
            foreach (var kvp in NameValueList(liste))
            {
                konstellation.Add(kvp.Key, kvp.Value.FirstOrDefault());
            }
            return konstellation;
        }
    }
}
