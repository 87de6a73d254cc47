using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A product of the shop connector: its master data, prices, texts, categories, variations, files and the keys of its
    /// manufacturer, parent, parts list, tax and shipping class. The sync pulls it into the Wawi (ProductSaver); a Wawi
    /// article that the sync needs in this form (a variation parent) is loaded into it (<see cref="Load"/>).
    /// </summary>
    public class Product : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.Product;

        public string Sku { get; set; }
        public string Ean { get; set; }
        public string Upc { get; set; }
        public string Isbn { get; set; }
        public string Asin { get; set; }
        public string Epid { get; set; }
        public string Taric { get; set; }
        public string UnNumber { get; set; }
        public string HazardIdNumber { get; set; }
        public string ManufacturerNumber { get; set; }
        public string SerialNumber { get; set; }
        public string OriginCountry { get; set; }
        public string Keywords { get; set; }
        public string Note { get; set; }

        public Identity MasterProductId { get; set; } = new Identity();
        public Identity PartsListId { get; set; } = new Identity();
        public Identity ManufacturerId { get; set; } = new Identity();
        public Identity ShippingClassId { get; set; } = new Identity();
        public Identity ProductTypeId { get; set; } = new Identity();
        public Identity BasePriceUnitId { get; set; } = new Identity();

        /// <summary>The product's manufacturer; none where the shop names none (the saver then links none).</summary>
        public Manufacturer Manufacturer { get; set; }

        public bool IsMasterProduct { get; set; }
        public bool IsActive { get; set; }
        public bool IsTopProduct { get; set; }
        public bool isNewProduct { get; set; }
        public bool IsSerialNumber { get; set; }
        public bool IsDivisible { get; set; }
        public bool IsBestBefore { get; set; }
        public bool IsBatch { get; set; }
        public bool Discountable { get; set; }
        public bool ConsiderStock { get; set; }
        public bool ConsiderVariationStock { get; set; }
        public bool PermitNegativeStock { get; set; }
        public bool ConsiderBasePrice { get; set; }

        /// <summary>The tax rate in percent; negative: none sent (a child takes its parent's tax class).</summary>
        public decimal Vat { get; set; }
        public double PurchasePrice { get; set; }
        public double RecommendedRetailPrice { get; set; }
        public double MinimumOrderQuantity { get; set; }
        public double MinimumQuantity { get; set; }
        public double PackagingQuantity { get; set; }
        public double ShippingWeight { get; set; }
        public double ProductWeight { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Length { get; set; }
        public double MeasurementQuantity { get; set; }
        public string MeasurementUnitCode { get; set; }
        public double BasePriceQuantity { get; set; }
        public double BasePriceDivisor { get; set; }
        public string BasePriceUnitCode { get; set; }
        public string BasePriceUnitName { get; set; }
        public int Sort { get; set; }
        public int SupplierDeliveryTime { get; set; }
        public double NextAvailableInflowQuantity { get; set; }

        public DateTime? CreationDate { get; set; }
        public DateTime? AvailableFrom { get; set; }
        public DateTime? NewReleaseDate { get; set; }
        public DateTime? NextAvailableInflowDate { get; set; }

        public ProductStockLevel StockLevel { get; set; }

        public List<ProductI18n> I18ns { get; set; } = new List<ProductI18n>();
        public List<ProductPrice> Prices { get; set; } = new List<ProductPrice>();
        public List<ProductSpecialPrice> SpecialPrices { get; set; } = new List<ProductSpecialPrice>();
        public List<Product2Category> Categories { get; set; } = new List<Product2Category>();
        public List<ProductAttr> Attributes { get; set; } = new List<ProductAttr>();
        public List<ProductSpecific> Specifics { get; set; } = new List<ProductSpecific>();
        public List<ProductVariation> Variations { get; set; } = new List<ProductVariation>();
        public List<ProductInvisibility> Invisibilities { get; set; } = new List<ProductInvisibility>();
        public List<ProductMediaFile> MediaFiles { get; set; } = new List<ProductMediaFile>();
        public List<ProductFileDownload> FileDownloads { get; set; } = new List<ProductFileDownload>();
        public List<ProductPartsList> PartsLists { get; set; } = new List<ProductPartsList>();

        /// <summary>The checksums of the variations as the Wawi holds them (<see cref="LoadChecksums"/>).</summary>
        [JsonIgnore]
        public List<IChecksum> Checksums { get; } = new List<IChecksum>();

        /// <summary>
        /// Fills the product from the Wawi's article for the shop: its keys, master data, its tax rate
        /// (<paramref name="steuersatz"/>, as the shop's tax rules give it), texts, the categories of the article that the shop holds
        /// (<paramref name="kategorienShop"/>), its variations from <paramref name="eigenschaften"/> and the article's
        /// GPSR attributes as attributes.
        /// </summary>
        public void Load(jallaZa artikel, drameTor shop, decimal steuersatz, ConnectorEigenschaftList eigenschaften,
            cylatroKategorieshopList kategorienShop, IEnumerable<GPSRAttributDto> gpsrAttribute, CYLATRO.Database.IDatabaseConnection connection)
        {
            Id = new Identity(artikel.kArtikel, Id?.EndpointId);
            Sku = artikel.cArtNr;
            Ean = artikel.cBarcode;
            IsMasterProduct = artikel.IstVaterartikel;
            IsActive = artikel.IstAktiv;
            MasterProductId = new Identity(artikel.kVaterArtikel, null);
            Vat = steuersatz;
            I18ns = jallaZabeschreibungList.FindByArtikel(artikel.kArtikel)
                .Where(b => b.kShop == 0 || b.kShop == shop.kShop)
                .OrderBy(b => b.kShop == shop.kShop ? 0 : 1)
                .GroupBy(b => b.kSprache)
                .Select(g => g.First())
                .Select(b => new ProductI18n
                {
                    ProductId = new Identity(artikel.kArtikel, Id.EndpointId),
                    LanguageISO = Iso(b.kSprache),
                    Name = b.cName,
                    Description = b.cBeschreibung,
                    ShortDescription = b.cKurzBeschreibung,
                    MetaDescription = b.cMetaDescription,
                    MetaKeywords = b.cMetaKeywords,
                    TitleTag = b.cTitleTag,
                    UrlPath = b.cUrlPfad,
                })
                .ToList();
            var kategorienDesShops = new HashSet<int>(kategorienShop.Select(k => k.kKategorie));
            Categories = artikel.KategorieArtikel.Where(k => kategorienDesShops.Contains(k.kKategorie))
                .Select(k => new Product2Category { CategoryId = new Identity(k.kKategorie, null) })
                .ToList();
            Variations = eigenschaften.Where(e => e.kArtikel == artikel.kArtikel).OrderBy(e => e.nSort).Select(e => new ProductVariation
            {
                Id = new Identity(e.kEigenschaft, null),
                Sort = e.nSort,
                Type = e.cTyp,
                I18ns = e.Sprachen.Select(s => new ProductVariationI18n { LanguageISO = Iso(s.kSprache), Name = s.cName }).ToList(),
            }).ToList();
            Attributes = (gpsrAttribute ?? Enumerable.Empty<GPSRAttributDto>())
                .Select(a => new ProductAttr { I18ns = { new ProductAttrI18n { LanguageISO = a.LanguageISO, Name = a.Name, Value = a.Value } } })
                .ToList();
        }

        private static string Iso(int kSprache)
        {
            return cylatroSpracheusedList.FindAll().FirstOrDefault(s => s.kSprache == kSprache)?.cISO;
        }

        /// <summary>
        /// Fills the variations as the sync compares them: each variation of the article with its Wawi keys, place and
        /// type, and its values, each named in the shop's language <paramref name="languageIso"/>.
        /// </summary>
        public void FillVariationsForPull(jallaZa artikel, drameTor shop, string languageIso)
        {
            // Without a language of the shop the names are the Wawi's standard language's.
            if (string.IsNullOrEmpty(languageIso))
                languageIso = cylatroSpracheusedList.Standard.cISO;
            int kSprache = cylatroSpracheusedList.FindByISO(languageIso).FirstOrDefault()?.kSprache ?? cylatroSpracheusedList.Standard.kSprache;
            Variations = artikel.Variationseigenschaften.OrderBy(e => e.nSort).Select(e => new ProductVariation
            {
                Id = new Identity(e.kEigenschaft, null),
                Sort = e.nSort,
                Type = e.cTyp,
                I18ns = { new ProductVariationI18n { LanguageISO = languageIso, Name = e.Sprachen.FirstOrDefault(s => s.kSprache == kSprache)?.cName ?? e.cName } },
                Values = cylatroEigenschaftwertList.FindByEigenschaft(e).OrderBy(w => w.Sort).Select(w => new ProductVariationValue
                {
                    Id = new Identity(w.kEigenschaftWert, null),
                    ProductVariationId = new Identity(e.kEigenschaft, null),
                    Sort = w.Sort,
                    Sku = w.cArtNr,
                    Ean = w.cBarcode,
                    I18ns = { new ProductVariationValueI18n { LanguageISO = languageIso, Name = w.Sprachen.FirstOrDefault(s => s.kSprache == kSprache)?.cName ?? w.cName } },
                }).ToList(),
            }).ToList();
        }

        /// <summary>
        /// Computes the checksum of the variations (<see cref="Checksums"/>): one over the variations' and values' keys and
        /// names in their order, which the connector compares with its own.
        /// </summary>
        public void LoadChecksums()
        {
            Checksums.Clear();
            string inhalt = string.Join("|", Variations.OrderBy(v => v.Sort).Select(v =>
                v.Id.HostId + ":" + string.Join(",", v.I18ns.Select(i => i.Name)) + "["
                + string.Join(";", v.Values.OrderBy(w => w.Sort).Select(w => w.Id.HostId + ":" + string.Join(",", w.I18ns.Select(i => i.Name)))) + "]"));
            Checksums.Add(new ProductChecksum { ForeignKey = new Identity(Id.HostId, Id.EndpointId), Type = "Variation", Checksum = lanvaFen.HashFactory.GetHash(inhalt) });
        }

        /// <summary>
        /// Drops the attributes that have no name in the default language (<paramref name="defaultLanguageIso"/>), and of
        /// several with the same name there all but the first: the Wawi keys an article's attributes by that name.
        /// </summary>
        public void RemoveInconsistentAttributes(string defaultLanguageIso)
        {
            var namen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            Attributes = Attributes.Where(a =>
            {
                string name = a.I18ns.FirstOrDefault(i => string.Equals(i.LanguageISO, defaultLanguageIso, StringComparison.OrdinalIgnoreCase))?.Name;
                return !string.IsNullOrEmpty(name) && namen.Add(name);
            }).ToList();
        }
    }
}
