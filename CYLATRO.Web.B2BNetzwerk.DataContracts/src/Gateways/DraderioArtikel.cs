/*
 * Maps an article row to and from the network's product object. Reading uses the Select column
 * list plus the caller's FROM and WHERE, then ToProductDto, which runs a second query for the
 * bill-of-materials components when kStueckliste is above zero and reuses this class as the row
 * type for those components. Writing goes through Save: one SQL batch finds or creates the article
 * and links it to the merchant's supplier, then each component whose article key is known is added
 * to the bill, which is keyed by the saved article's own key. Both methods take an open connection
 * from the caller, so they run on the connection that a gateway's Run opened.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// An article of dbo.tArtikel as the fulfillment network sees it (name in the standard language, bill of
    /// materials from dbo.tStueckliste), read by the data and the merchant gateway.
    /// </summary>
    public class DraderioArtikel
    {
        /// <summary>Columns of the article; the caller adds FROM and WHERE of dbo.tArtikel AS a.</summary>
        internal const string Select = @"SELECT a.kArtikel, a.cArtNr, a.cJfpid, a.cBarcode, a.cHAN, a.cISBN, a.cUPC, a.cASIN, a.cTaric,
    a.cUNNummer, a.cHerkunftsland, a.fBreite, a.fHoehe, a.fLaenge, a.fGewicht, a.fArtGewicht, a.nCharge, a.nMHD,
    a.nSeriennummernVerfolgung, a.cTeilbar, a.kStueckliste, a.cLagerAktiv,
    (SELECT TOP 1 b.cName FROM dbo.tArtikelBeschreibung AS b WHERE b.kArtikel = a.kArtikel AND b.kSprache = 1 AND b.kPlattform = 1) AS cName
FROM dbo.tArtikel AS a ";

        private const string PartItemsSql = @"SELECT a.kArtikel, a.cJfpid, s.fAnzahl
FROM dbo.tStueckliste AS s JOIN dbo.tArtikel AS a ON a.kArtikel = s.kArtikel
WHERE s.kStueckliste = @kStueckliste";

        /// <summary>
        /// Finds the article of a product of the network by its id, else by its article number (one not yet in the
        /// network), else creates it; gives it the id and joins it to the network supplier whose user id the product
        /// names. Returns kArtikel.
        /// </summary>
        private const string SaveSql = @"DECLARE @kArtikel INT = (SELECT TOP 1 kArtikel FROM dbo.tArtikel WHERE cJfpid = @cJfpid);
IF @kArtikel IS NULL SET @kArtikel = (SELECT TOP 1 kArtikel FROM dbo.tArtikel WHERE cArtNr = @cArtNr AND ISNULL(cJfpid, N'') = N'');
IF @kArtikel IS NULL
BEGIN
    INSERT INTO dbo.tArtikel (cArtNr, cJfpid, cBarcode, cHAN, cISBN, cUPC, cASIN, cTaric, cUNNummer, cHerkunftsland, fBreite, fHoehe,
        fLaenge, fGewicht, fArtGewicht, nCharge, nMHD, nSeriennummernVerfolgung, cTeilbar, cLagerAktiv, cAktiv, dErstelldatum)
    VALUES (@cArtNr, @cJfpid, @cBarcode, @cHAN, @cISBN, @cUPC, @cASIN, @cTaric, @cUNNummer, @cHerkunftsland, @fBreite, @fHoehe,
        @fLaenge, @fGewicht, @fArtGewicht, @nCharge, @nMHD, @nSeriennummernVerfolgung, @cTeilbar, N'Y', N'Y', GETDATE());
    SET @kArtikel = SCOPE_IDENTITY();
    INSERT INTO dbo.tArtikelBeschreibung (kArtikel, kSprache, kPlattform, kShop, cName) VALUES (@kArtikel, 1, 1, 0, @cName);
END
ELSE
    UPDATE dbo.tArtikel SET cJfpid = @cJfpid WHERE kArtikel = @kArtikel;
DECLARE @kLieferant INT = (SELECT TOP 1 kLieferant FROM dbo.tLieferant WHERE cLieferantID = @cLieferantID AND nCylatroFulfillment = 1);
IF @kLieferant IS NOT NULL AND NOT EXISTS (SELECT 1 FROM dbo.tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant = @kLieferant)
    INSERT INTO dbo.tLiefArtikel (tArtikel_kArtikel, tLieferant_kLieferant, cLiefArtNr, cName, nStandard) VALUES (@kArtikel, @kLieferant, @cArtNr, @cName, 1);
SELECT @kArtikel;";

        /// <summary>
        /// The parent article's key is used as the bill's key, so the first component also marks
        /// the parent as a bill of materials by setting its kStueckliste to its own key. Saving the
        /// same component again adds no second row, and an existing row keeps its old quantity.
        /// </summary>
        private const string SavePartItemSql = @"UPDATE dbo.tArtikel SET kStueckliste = @kStueckliste WHERE kArtikel = @kStueckliste;
IF NOT EXISTS (SELECT 1 FROM dbo.tStueckliste WHERE kStueckliste = @kStueckliste AND kArtikel = @kArtikel)
    INSERT INTO dbo.tStueckliste (kStueckliste, kArtikel, fAnzahl) VALUES (@kStueckliste, @kArtikel, @fAnzahl);";

        /// <summary>
        /// Saves the product of the network as an article (<see cref="SaveSql"/>), with the components of its bill of
        /// materials whose articles are known (<see cref="PartItemDto.ProductPk"/>); returns it with its key.
        /// </summary>
        internal static ProductDto Save(IDatabaseConnection db, ProductDto product)
        {
            // The scalar is the @kArtikel selected at the end of the batch. The SKU serves as the
            // article number for the lookup, for a new article and for the supplier's article
            // number. The flags become 1 or 0 and divisible becomes "Y" or "N", which is the
            // inverse of the mapping in ToProductDto.
            var kArtikel = db.ExecuteScalar<int>(SaveSql, new
            {
                cJfpid = product.FulfillmentProductKey.cJfpid,
                cArtNr = product.Sku,
                cName = product.ProductName,
                cBarcode = product.Ean,
                cHAN = product.ManufacturerNumber,
                cISBN = product.Isbn,
                cUPC = product.Upc,
                cASIN = product.Asin,
                cTaric = product.Taric,
                cUNNummer = product.UnNumber,
                cHerkunftsland = product.OriginCountry,
                fBreite = product.Width,
                fHoehe = product.Height,
                fLaenge = product.Length,
                fGewicht = product.ShippingWeight,
                fArtGewicht = product.ProductWeight,
                nCharge = product.IsBatch ? 1 : 0,
                nMHD = product.IsBestBefore ? 1 : 0,
                nSeriennummernVerfolgung = product.IsSerialNumber ? 1 : 0,
                cTeilbar = product.IsDivisible ? "Y" : "N",
                cLieferantID = product.CylatroFulfillmentUserId
            });
            // A null PartItems means no components, and components with ProductPk of 0 or below
            // have no known article here, so they are skipped.
            foreach (var partItem in (product.PartItems ?? new List<PartItemDto>()).Where(p => p.ProductPk > 0))
            {
                // kStueckliste is the parent's key and kArtikel is the component's own article
                // key.
                db.ExecuteNonQuery(SavePartItemSql, new { kStueckliste = kArtikel, kArtikel = partItem.ProductPk, fAnzahl = partItem.Quantity });
            }
            // The key is replaced so that it carries the found or new kArtikel; the product passed
            // in is changed in place and returned.
            product.FulfillmentProductKey = new FulfillmentProductKey(kArtikel, product.FulfillmentProductKey.cJfpid) { cArtNr = product.Sku };
            return product;
        }

        /// <summary>
        /// The property names match the selected column names so that the query fills them by name;
        /// fAnzahl is filled only by PartItemsSql.
        /// </summary>
        public int kArtikel { get; set; }
        public string cArtNr { get; set; }
        public string cJfpid { get; set; }
        public string cBarcode { get; set; }
        public string cHAN { get; set; }
        public string cISBN { get; set; }
        public string cUPC { get; set; }
        public string cASIN { get; set; }
        public string cTaric { get; set; }
        public string cUNNummer { get; set; }
        public string cHerkunftsland { get; set; }
        public decimal fBreite { get; set; }
        public decimal fHoehe { get; set; }
        public decimal fLaenge { get; set; }
        public decimal fGewicht { get; set; }
        public decimal fArtGewicht { get; set; }
        /// <summary>
        /// The three tracking flags are 0 or 1 in the row, and ToProductDto reads only 1 as true.
        /// </summary>
        public byte nCharge { get; set; }
        public byte nMHD { get; set; }
        public byte nSeriennummernVerfolgung { get; set; }
        public string cTeilbar { get; set; }
        public int kStueckliste { get; set; }
        public string cLagerAktiv { get; set; }
        public string cName { get; set; }
        public decimal fAnzahl { get; set; }

        /// <summary>
        /// The product of the article, with the components of its bill of materials.
        /// </summary>
        internal ProductDto ToProductDto(IDatabaseConnection db)
        {
            // Sizes and weights are converted from decimal to double. PartItems starts as an empty
            // list, so an article without a bill gives an empty list rather than null.
            var product = new ProductDto
            {
                FulfillmentProductKey = new FulfillmentProductKey(kArtikel, cJfpid) { cArtNr = cArtNr },
                ProductName = cName,
                Sku = cArtNr,
                Ean = cBarcode,
                ManufacturerNumber = cHAN,
                Isbn = cISBN,
                Upc = cUPC,
                Asin = cASIN,
                Taric = cTaric,
                UnNumber = cUNNummer,
                OriginCountry = cHerkunftsland,
                Width = (double)fBreite,
                Height = (double)fHoehe,
                Length = (double)fLaenge,
                ShippingWeight = (double)fGewicht,
                ProductWeight = (double)fArtGewicht,
                IsBatch = nCharge == 1,
                IsBestBefore = nMHD == 1,
                IsSerialNumber = nSeriennummernVerfolgung == 1,
                IsDivisible = cTeilbar == "Y",
                IsPartMasterProduct = kStueckliste > 0,
                PartItems = new List<PartItemDto>()
            };
            if (kStueckliste > 0)
            {
                // For example, an article with kStueckliste 42 reads every tStueckliste row of
                // bill 42 and turns each row into a PartItemDto with its network id, its quantity
                // and its article key as ProductPk.
                product.PartItems = db.Query<DraderioArtikel>(PartItemsSql, new { kStueckliste })
                    .Select(p => new PartItemDto(p.cJfpid, (double)p.fAnzahl) { ProductPk = p.kArtikel }).ToList();
            }
            return product;
        }
    }
}
