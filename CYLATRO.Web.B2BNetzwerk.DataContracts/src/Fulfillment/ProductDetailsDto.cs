/*
 * Flattens a ProductDto into product details for display, with German labels. The constructor
 * copies the scalar fields and indexes the part list twice, by ProductPk and by Jfpid, both
 * mapping to the quantity. IsPartItemMaster and the PartItems text are derived from those indexes,
 * and GetPartItems hands out the ProductPk index. A null source leaves every property at its
 * default and both indexes null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    public class ProductDetailsDto
    {
        /// <summary>
        /// Null when the source had no part list and empty when the list was empty. In either case
        /// IsPartItemMaster is false.
        /// </summary>
        private readonly Dictionary<int, double> _partItems;
        private readonly Dictionary<string, double> _partItemsJfpid;

        public ProductDetailsDto(ProductDto responseProduct)
        {
            // With no source, strings stay null, numbers zero and flags false, and GetPartItems
            // returns null.
            if (responseProduct == null) return;
            // FulfillmentProductKey must be set on the source, because its id is read here.
            Jfpid = responseProduct.FulfillmentProductKey.cJfpid;
            ProductName = responseProduct.ProductName;
            Asin = responseProduct.Asin;
            Ean = responseProduct.Ean;
            Epid = responseProduct.Epid;
            HazardIdNumber = responseProduct.HazardIdNumber;
            Height = responseProduct.Height;
            IsBatch = responseProduct.IsBatch;
            IsBestBefore = responseProduct.IsBestBefore;
            Isbn = responseProduct.Isbn;
            IsDivisible = responseProduct.IsDivisible;
            IsSerialNumber = responseProduct.IsSerialNumber;
            Length = responseProduct.Length;
            ProductWeight = responseProduct.ProductWeight;
            ShippingWeight = responseProduct.ShippingWeight;
            Sku = responseProduct.Sku;
            Taric = responseProduct.Taric;
            UnNumber = responseProduct.UnNumber;
            OriginCountry = responseProduct.OriginCountry;
            Upc = responseProduct.Upc;
            Width = responseProduct.Width;
            ManufacturerNumber = responseProduct.ManufacturerNumber;
            ProductGroup = responseProduct.ProductGroup;
            if (responseProduct.PartItems != null)
            {
                _partItems = new Dictionary<int, double>();
                _partItemsJfpid = new Dictionary<string, double>();
                foreach (var partItem in responseProduct.PartItems)
                {
                    // Dictionary.Add throws ArgumentException when two parts share a ProductPk or
                    // a Jfpid.
                    _partItems.Add(partItem.ProductPk, partItem.Quantity);
                    _partItemsJfpid.Add(partItem.Jfpid, partItem.Quantity);
                }
            }
        }

        /// <summary>
        /// Only the first five properties carry an Order; the rest have none.
        /// </summary>
        [Display(Name = "CYLATRO-FPID", Order = 1)]
        public string Jfpid { get; set; }
        [Display(Name = "Name", Order = 2)]
        public string ProductName { get; set; }
        [Display(Name = "Artikelnummer", Order = 3)]
        public string Sku { get; set; }
        [Display(Name = "EAN", Order = 4)]
        public string Ean { get; set; }
        [Display(Name="Herstellernummer", Order = 5)]
        public string ManufacturerNumber { get; set; }
        [Display(Name = "ASIN")]
        public string Asin { get; set; }
        [Display(Name = "EPID")]
        public string Epid { get; set; }
        [Display(Name = "Gefahrennummer")]
        public string HazardIdNumber { get; set; }
        [Display(Name = "Höhe")]
        public double Height { get; set; }
        [Display(Name = "Charge")]
        public bool IsBatch { get; set; }
        [Display(Name = "Mindesthaltbarkeitsdatum")]
        public bool IsBestBefore { get; set; }
        [Display(Name = "ISBN")]
        public string Isbn { get; set; }
        [Display(Name = "Stückzahl teilbar")]
        public bool IsDivisible { get; set; }
        [Display(Name="Artikel mit Seriennummern")]
        public bool IsSerialNumber { get; set; }
        [Display(Name = "Länge")]
        public double Length { get; set; }
        [Display(Name = "Artikelgewicht")]
        public double ProductWeight { get; set; }
        [Display(Name = "Versandgewicht")]
        public double ShippingWeight { get; set; }
        [Display(Name = "TARIC-Code")]
        public string Taric { get; set; }
        [Display(Name = "UN-Nummer")]
        public string UnNumber { get; set; }
        [Display(Name = "Herkunftsland")]
        public string OriginCountry { get; set; }
        [Display(Name = "UPC")]
        public string Upc { get; set; }
        [Display(Name = "Breite")]
        public double Width { get; set; }
        [Display(Name = "Warengruppe")]
        public string ProductGroup { get; set; }

        [Display(Name = "Stückliste")]
        public bool IsPartItemMaster => _partItems != null && _partItems.Any();

        /// <summary>
        /// Lists each part as quantity x Jfpid, joined by commas, so parts {J1: 2, J2: 1.5} give "2
        /// x J1, 1.5 x J2". Quantities are formatted with the current culture, so a German culture
        /// writes "1,5".
        /// </summary>
        [Display(Name = "Stücklistenkomponenten")]
        public string PartItems => IsPartItemMaster ? string.Join(", ", _partItemsJfpid.Select(e => $"{e.Value} x {e.Key}")) : string.Empty;

        /// <summary>
        /// Returns the internal ProductPk index itself, not a copy. Edits to it change
        /// IsPartItemMaster but not the PartItems text, which reads the Jfpid index.
        /// </summary>
        public Dictionary<int, double> GetPartItems()
        {
            return _partItems;
        }
    }

}
