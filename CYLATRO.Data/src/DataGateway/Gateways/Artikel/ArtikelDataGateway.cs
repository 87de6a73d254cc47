/*
 * Reads the article facts that decide which actions an article allows, mostly as bit flags
 * computed in one query per batch of keys, plus the details around variations, serial numbers,
 * shops and Amazon offers. It also writes the parent–child link of variation combinations: it
 * reads children through the shared parent query, copies a parent's categories to a child,
 * rewrites a child's parent and combination keys, deletes a combination's values and sets a
 * parent's flag. Every method is a single statement run through the inherited Query, Scalar or
 * Execute helpers. The gateway keeps no state of its own between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Artikel;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Artikel
{
    /// <summary>
    /// The articles (tArtikel) with what their allowed actions rest on: stock (tlagerbestand), bill of materials
    /// (tStueckliste), variations (tEigenschaft, tEigenschaftKombiWert), configurations (tkonfigitem,
    /// tArtikelKonfigGruppe), shops (tArtikelShop), Amazon offers (pf_amazon_angebot) and order lines (tBestellPos).
    /// </summary>
    public class ArtikelDataGateway : DataGatewayBase, IArtikelDataGateway
    {
        /// <summary>
        /// One row comes back per key that exists in tArtikel, and a key with no article row gives
        /// no row at all. Stock is 0 where tlagerbestand has no row (LEFT JOIN plus ISNULL). The
        /// EXISTS flags only ask whether a related row exists. For example,
        /// HatLagerbestandInVariationen is 1 as soon as one child whose kVaterArtikel is this
        /// article has stock above 0. HatAmazonAngebote matches offers by article number
        /// (cSellerSKU = cArtNr), not by key.
        /// </summary>
        private const string ArtikelInfoSql =
            @"SELECT a.kArtikel AS ArtikelKey, ISNULL(lb.fLagerbestand, 0) AS Lagerbestand,
    CAST(CASE WHEN a.cLagerArtikel = 'Y' THEN 1 ELSE 0 END AS BIT) AS IstLagerArtikel,
    CAST(CASE WHEN a.kStueckliste > 0 THEN 1 ELSE 0 END AS BIT) AS IstStueckliste,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tStueckliste s WHERE s.kArtikel = a.kArtikel) THEN 1 ELSE 0 END AS BIT) AS IstStuecklistenKomponente,
    CAST(CASE WHEN a.kVaterArtikel > 0 THEN 1 ELSE 0 END AS BIT) AS IstVarkombiKind,
    CAST(CASE WHEN a.nIstVater = 1 THEN 1 ELSE 0 END AS BIT) AS IstVariationsKombiVater,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tEigenschaft e WHERE e.kArtikel = a.kArtikel) THEN 1 ELSE 0 END AS BIT) AS HatVariationen,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tArtikel k JOIN dbo.tlagerbestand klb ON klb.kArtikel = k.kArtikel
        WHERE k.kVaterArtikel = a.kArtikel AND klb.fLagerbestand > 0) THEN 1 ELSE 0 END AS BIT) AS HatLagerbestandInVariationen,
    CAST(CASE WHEN a.cTeilbar = 'Y' THEN 1 ELSE 0 END AS BIT) AS HatTeilbarenBestand,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tArtikelKonfigGruppe g WHERE g.kArtikel = a.kArtikel) THEN 1 ELSE 0 END AS BIT) AS IstKonfigurationsArtikel,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tkonfigitem i WHERE i.kArtikel = a.kArtikel) THEN 1 ELSE 0 END AS BIT) AS IstInKonfigurationEnthalten,
    CAST(CASE WHEN a.nSeriennummernVerfolgung > 0 THEN 1 ELSE 0 END AS BIT) AS IstSeriennummernArtikel,
    CAST(CASE WHEN a.nMHD = 1 THEN 1 ELSE 0 END AS BIT) AS IstMhdArtikel,
    CAST(CASE WHEN a.nCharge = 1 THEN 1 ELSE 0 END AS BIT) AS IstChargenArtikel,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tArtikelShop sh WHERE sh.kArtikel = a.kArtikel) THEN 1 ELSE 0 END AS BIT) AS HatArtikelShop,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.pf_amazon_angebot am WHERE am.cSellerSKU = a.cArtNr) THEN 1 ELSE 0 END AS BIT) AS HatAmazonAngebote,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.tBestellPos bp WHERE bp.tArtikel_kArtikel = a.kArtikel) THEN 1 ELSE 0 END AS BIT) AS ExistierenAuftragsPositionen
FROM dbo.tArtikel a
LEFT JOIN dbo.tlagerbestand lb ON lb.kArtikel = a.kArtikel
WHERE a.kArtikel IN @kArtikel";

        /// <summary>
        /// This is the shared start of the parent queries. The trailing space keeps the WHERE
        /// clause that callers append apart from the table alias. IstVaterArtikel is 1 only for
        /// nIstVater = 1, and any other value reads as false.
        /// </summary>
        private const string VaterArtikelSql =
            @"SELECT a.kArtikel AS ArtikelKey, a.kVaterArtikel AS VaterArtikelKey, a.kEigenschaftKombi AS ArtikelEigenschaftKombiWertKey,
    CAST(CASE WHEN a.nIstVater = 1 THEN 1 ELSE 0 END AS BIT) AS IstVaterArtikel
FROM dbo.tArtikel a ";

        public ArtikelDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// The ids from Ids fill the IN list, so the whole batch is asked for in one query. Unknown
        /// keys give no row, so the result need not hold one row per key.
        /// </summary>
        public IEnumerable<ArtikelInfoDto> GetMultipleArtikelTypData(List<ArtikelKey> artikelKeys) =>
            Query<ArtikelInfoDto>(ArtikelInfoSql, new { kArtikel = Ids(artikelKeys) });

        /// <summary>
        /// ToList returns a finished list of keys. An article in no shop gives an empty list.
        /// </summary>
        public IEnumerable<ShopKey> GetShopKeysForArtikel(ArtikelKey artikelKey) =>
            Query<int>("SELECT kShop FROM dbo.tArtikelShop WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel }).Select(k => new ShopKey(k)).ToList();

        /// <summary>
        /// Only the description for platform 1 in the given language counts, and TOP(1) picks one
        /// of them where several exist. A missing description gives an empty string instead of
        /// null.
        /// </summary>
        public string GetArtikelBezeichnung(ArtikelKey artikelKey, SpracheKey spracheKey) =>
            Scalar<string>("SELECT TOP(1) cName FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kSprache = @kSprache AND kPlattform = 1",
                new { artikelKey.kArtikel, spracheKey.kSprache }) ?? string.Empty;

        /// <summary>
        /// An unknown key gives an empty string, not null.
        /// </summary>
        public string GetArtikelNummer(ArtikelKey artikelKey) =>
            Scalar<string>("SELECT cArtNr FROM dbo.tArtikel WHERE kArtikel = @kArtikel", new { artikelKey.kArtikel }) ?? string.Empty;

        /// <summary>
        /// Offers are found by SKU equal to the article number. ISNULL folds null and empty ASINs
        /// together, so both are left out.
        /// </summary>
        public IEnumerable<ArtikelAmazonAsinDto> GetArtikelAmazonPlattformAsin(string artikelNummer) =>
            Query<ArtikelAmazonAsinDto>(
                @"SELECT p.cName AS PlattformID, am.cASIN AS Asin FROM dbo.pf_amazon_angebot am
JOIN dbo.tPlattform p ON p.nPlattform = am.nPlattform
WHERE am.cSellerSKU = @cArtNr AND ISNULL(am.cASIN, '') <> ''", new { cArtNr = artikelNummer });

        /// <summary>
        /// One row per serial number in tLagerArtikel for any of the keys; an article without
        /// serial numbers adds no row.
        /// </summary>
        public IEnumerable<ArtikelSeriennummerDto> GetSeriennummern(IEnumerable<ArtikelKey> artikelKeys) =>
            Query<ArtikelSeriennummerDto>("SELECT kArtikel, cSeriennr FROM dbo.tLagerArtikel WHERE kArtikel IN @kArtikel", new { kArtikel = Ids(artikelKeys) });

        /// <summary>
        /// One row per variation (tEigenschaft) of any of the keys.
        /// </summary>
        public IEnumerable<ArtikelVariationDto> GetVariationen(IEnumerable<ArtikelKey> artikelKeys) =>
            Query<ArtikelVariationDto>("SELECT kEigenschaft, kArtikel FROM dbo.tEigenschaft WHERE kArtikel IN @kArtikel", new { kArtikel = Ids(artikelKeys) });

        /// <summary>
        /// Only variation children (kVaterArtikel &gt; 0) among the keys come back, each with its
        /// parent and combination key. Parents and plain articles among the keys are dropped.
        /// </summary>
        public IEnumerable<ArtikelVaterArtikelDto> GetArtikelVariationskombinationenVaterArtikel(IEnumerable<ArtikelKey> artikelKeys) =>
            Query<ArtikelVaterArtikelDto>(VaterArtikelSql + "WHERE a.kArtikel IN @kArtikel AND a.kVaterArtikel > 0", new { kArtikel = Ids(artikelKeys) });

        /// <summary>The child takes over the categories of its parent that it is not in yet.</summary>
        public void SetKategorienFromVaterartikel(ArtikelKey vaterArtikelKey, ArtikelKey artikelKey) =>
            Execute(@"INSERT INTO dbo.tkategorieartikel (kKategorie, kArtikel)
SELECT v.kKategorie, @kArtikel FROM dbo.tkategorieartikel v
WHERE v.kArtikel = @kVaterArtikel AND NOT EXISTS (SELECT 1 FROM dbo.tkategorieartikel k WHERE k.kArtikel = @kArtikel AND k.kKategorie = v.kKategorie)",
                new { artikelKey.kArtikel, kVaterArtikel = vaterArtikelKey.kArtikel });

        /// <summary>
        /// The parent key and combination key held in the DTO are written onto the child's row
        /// exactly as the caller set them.
        /// </summary>
        public void RemoveVaterArtikelAndEigenschaftKombiForKind(ArtikelVaterArtikelDto vaterArtikel) =>
            Execute("UPDATE dbo.tArtikel SET kVaterArtikel = @kVaterArtikel, kEigenschaftKombi = @kEigenschaftKombi WHERE kArtikel = @kArtikel",
                new { vaterArtikel.ArtikelKey.kArtikel, kVaterArtikel = vaterArtikel.VaterArtikelKey.kArtikel, kEigenschaftKombi = vaterArtikel.ArtikelEigenschaftKombiWertKey.GetIdentifier() });

        /// <summary>
        /// Deletes every value row that belongs to this combination key.
        /// </summary>
        public void DeleteEigenschaftKombiWert(ArtikelEigenschaftKombiWertKey artikelEigenschaftKombiWertKey) =>
            Execute("DELETE FROM dbo.tEigenschaftKombiWert WHERE kEigenschaftKombi = @kEigenschaftKombi", new { kEigenschaftKombi = artikelEigenschaftKombiWertKey.GetIdentifier() });

        /// <summary>
        /// Returns all children whose kVaterArtikel is the given article. An article without
        /// children gives an empty result.
        /// </summary>
        public IEnumerable<ArtikelVaterArtikelDto> GetArtikelVariationskombinationenVaterArtikelByVaterArtikel(ArtikelKey vaterArtikelKey) =>
            Query<ArtikelVaterArtikelDto>(VaterArtikelSql + "WHERE a.kVaterArtikel = @kVaterArtikel", new { kVaterArtikel = vaterArtikelKey.kArtikel });

        /// <summary>
        /// Reads the row for the key whether or not that article is a parent; the result is null
        /// where the article does not exist.
        /// </summary>
        public ArtikelVaterArtikelDto GetVaterArtikel(ArtikelKey vaterArtikelKey) =>
            Query<ArtikelVaterArtikelDto>(VaterArtikelSql + "WHERE a.kArtikel = @kArtikel", new { vaterArtikelKey.kArtikel }).FirstOrDefault();

        /// <summary>
        /// Writes 1 or 0 from IstVaterArtikel. A DTO read with GetVaterArtikel, with its flag
        /// changed and passed back, therefore changes only nIstVater.
        /// </summary>
        public void SetVaterArtikelFlag(ArtikelVaterArtikelDto vaterArtikel) =>
            Execute("UPDATE dbo.tArtikel SET nIstVater = @nIstVater WHERE kArtikel = @kArtikel",
                new { vaterArtikel.ArtikelKey.kArtikel, nIstVater = vaterArtikel.IstVaterArtikel ? 1 : 0 });
    }
}
