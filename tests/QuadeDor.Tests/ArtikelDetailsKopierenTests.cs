/*
 * Runs CQuadeDor.CYLATRO_ArtikelDetailsKopieren against a scripted FakeConnection. Datenbank
 * answers each statement by its text and its @kArtikel parameter, using article 7 as the source
 * and 8 and 9 as targets, plus 10 and 11 for texts. A handler from WaehlenUndKopieren, attached to
 * Application.Idle, operates the modal dialog: at the first opening it ticks one area and mode and
 * presses OK, and at the second it reads the target list and aborts. Each test then inspects what
 * was sent, through Sent, Statements or Inserted. SetUp and TearDown drop the record layer's
 * cached columns for tLiefArtikel and tArtikelSonderpreis and restore Verbindung, so the schemas
 * answered here are the ones read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// Copying details of an article to others (CYLATRO_ArtikelDetailsKopieren): the dialog lists the targets handed
    /// over, the chosen area is copied into each of them and saved; a target that cannot be saved keeps its error and
    /// the dialog opens again.
    /// </summary>
    [TestFixture]
    public class ArtikelDetailsKopierenTests
    {
        /// <summary>The source 7 and the targets 8 and 9; <paramref name="vorher"/> sees each statement first (and may refuse it).</summary>
        private static drariLin.Tests.FakeConnection Datenbank(Action<string, object> vorher = null)
        {
            // Each call gets the statement text and its parameters by name, and returns a table.
            // Statements the script does not know fall through to the end and get null.
            return new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                // The hook sees every statement before it is answered, with @kArtikel or null.
                // Throwing there makes that statement fail for the copy code, as the save-failure
                // test does.
                vorher?.Invoke(sql, parameters.TryGetValue("@kArtikel", out object k) ? k : null);
                // Prefix matches use Ordinal, so a statement only has to start the same way,
                // whatever follows.
                if (sql.StartsWith("SELECT tArtikelMerkmal.kMerkmal", StringComparison.Ordinal))
                    return Merkmale((int)parameters["@kArtikel"]);
                if (sql.StartsWith("SELECT kKonfiggruppe FROM dbo.tArtikelKonfiggruppe", StringComparison.Ordinal))
                {
                    // The source 7 has the groups 4 and 5, the target 8 the group 5.
                    var gruppen = drariLin.Tests.FakeConnection.Row("kKonfiggruppe", 0);
                    // Row brings one row with the column pairs. Clearing it keeps just the
                    // columns, so an article without a branch below gets an empty table.
                    gruppen.Rows.Clear();
                    if ((int)parameters["@kArtikel"] == 7)
                        gruppen.Rows.Add(4);
                    // The check `<= 8` gives group 5 to both 7 and 8. The source therefore reads 4
                    // then 5, and target 9 reads nothing.
                    if ((int)parameters["@kArtikel"] <= 8)
                        gruppen.Rows.Add(5);
                    return gruppen;
                }
                if (sql.StartsWith("SELECT kXSellArtikel, kXSellGruppe FROM dbo.tXSell", StringComparison.Ordinal))
                {
                    // The source 7 offers the articles 11 (group 1) and 12 (group 2), the target 8 the article 13.
                    var xsells = drariLin.Tests.FakeConnection.Row("kXSellArtikel", 0, "kXSellGruppe", 0);
                    // Target 9 falls through both checks and gets no cross-selling rows.
                    xsells.Rows.Clear();
                    if ((int)parameters["@kArtikel"] == 7)
                    {
                        xsells.Rows.Add(11, 1);
                        xsells.Rows.Add(12, 2);
                    }
                    if ((int)parameters["@kArtikel"] == 8)
                        xsells.Rows.Add(13, 1);
                    return xsells;
                }
                if (sql.StartsWith("SELECT kHersteller", StringComparison.Ordinal))
                {
                    // The source 7 has the manufacturer 3, no goods group (NULL), tax class 1 and shipping class 2.
                    if ((int)parameters["@kArtikel"] != 7)
                        return drariLin.Tests.FakeConnection.Row("kHersteller", 5, "kWarengruppe", 6, "kSteuerklasse", 1, "kVersandklasse", 1);
                    var stamm = drariLin.Tests.FakeConnection.Row("kHersteller", 3, "kWarengruppe", 4, "kSteuerklasse", 1, "kVersandklasse", 2);
                    // A DBNull here reaches the update as an empty @kWarengruppe, which the master
                    // data test expects as "@kWarengruppe=".
                    stamm.Rows[0]["kWarengruppe"] = DBNull.Value;
                    return stamm;
                }
                if (sql.StartsWith("SELECT nAutomatischeLiefertageberechnung", StringComparison.Ordinal))
                {
                    // The source 7 computes its delivery days, the targets do not and have another release date.
                    return (int)parameters["@kArtikel"] == 7
                        ? drariLin.Tests.FakeConnection.Row("nAutomatischeLiefertageberechnung", true, "nLiefertageWennAusverkauft", 3, "kLieferStatus", 2, "nBearbeitungszeit", 1, "dErscheinungsdatum", new DateTime(2027, 1, 15))
                        : drariLin.Tests.FakeConnection.Row("nAutomatischeLiefertageberechnung", false, "nLiefertageWennAusverkauft", 5, "kLieferStatus", 1, "nBearbeitungszeit", 0, "dErscheinungsdatum", new DateTime(2020, 6, 1));
                }
                if (sql == "SELECT * FROM tSpracheUsed ORDER BY kSprache")
                {
                    // Languages 1 and 2. Language 2 is the one for which target 8 has no text of
                    // its own.
                    var sprachen = drariLin.Tests.FakeConnection.Row("kSprache", 1, "cNameDeu", "Deutsch");
                    sprachen.Rows.Add(2, "Englisch");
                    return sprachen;
                }
                if (sql.StartsWith("SELECT kSprache, kPlattform, kShop, cName, cBeschreibung", StringComparison.Ordinal))
                    return Beschreibungen((int)parameters["@kArtikel"]);
                if (sql == "SELECT * FROM tArtikelSonderpreis WHERE kArtikel = @kArtikel")
                {
                    // The source 7 has an active special price from March 2027 up to a stock of 5, the target 8 an
                    // inactive one up to a date; the target 9 has none.
                    if ((int)parameters["@kArtikel"] == 9)
                        return null;
                    var sonderpreis = (int)parameters["@kArtikel"] == 7
                        ? drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 70, "kArtikel", 7, "nAktiv", 1, "dStart", new DateTime(2027, 3, 1), "dEnde", new DateTime(2000, 1, 1), "nIstDatum", 0, "nAnzahl", 5, "nIstAnzahl", 1)
                        : drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 80, "kArtikel", 8, "nAktiv", 0, "dStart", new DateTime(2020, 1, 1), "dEnde", new DateTime(2020, 2, 1), "nIstDatum", 1, "nAnzahl", 0, "nIstAnzahl", 0);
                    // The source has no end date, so the copied UPDATE carries DBNull for dEnde.
                    if ((int)parameters["@kArtikel"] == 7)
                        sonderpreis.Rows[0]["dEnde"] = DBNull.Value;
                    return sonderpreis;
                }
                if (sql == "SELECT * FROM tSonderpreise WHERE kArtikelSonderpreis = @kArtikelSonderpreis")
                {
                    var preise = drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 70, "kKundenGruppe", 1, "kShop", 0, "fNettoPreis", 9.99m);
                    // Special price 70 (the source) gets two prices: group 1 shop 0 at 9.99, and
                    // group 2 shop 3 at 8.5. Any other key, here 80, keeps a single price whose
                    // row is overwritten.
                    if ((int)parameters["@kArtikelSonderpreis"] == 70)
                        preise.Rows.Add(70, 2, 3, 8.5m);
                    else
                        preise.Rows[0].ItemArray = new object[] { 80, 1, 0, 12m };
                    return preise;
                }
                // The TOP 0 query gives the record layer the columns of tArtikelSonderpreis.
                // VergissSpalten makes sure this answer is read rather than a cached one.
                if (sql == "SELECT TOP 0 * FROM tArtikelSonderpreis")
                    return drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 0, "kArtikel", 0, "nAktiv", 0, "dStart", DateTime.Now, "dEnde", DateTime.Now, "nIstDatum", 0, "nAnzahl", 0, "nIstAnzahl", 0);
                if (sql.StartsWith("SELECT COUNT(*) FROM tArtikelSonderpreis", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                // The new special price gets key 90, which the test expects as the second set of
                // prices written.
                if (sql.StartsWith("INSERT INTO tArtikelSonderpreis", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kArtikelSonderpreis", 90);
                if (sql == "SELECT TOP 0 * FROM tLiefArtikel")
                {
                    // The columns are built by hand so they carry types: seven int columns and two
                    // string ones.
                    var spalten = new System.Data.DataTable();
                    foreach (string spalte in new[] { "kLiefArtikel", "tArtikel_kArtikel", "tLieferant_kLieferant", "nDropShipping", "nDropShippingStandard", "nStandard", "nLieferzeit" })
                        spalten.Columns.Add(spalte, typeof(int));
                    spalten.Columns.Add("cName", typeof(string));
                    spalten.Columns.Add("cWaehrung", typeof(string));
                    return spalten;
                }
                if (sql == "SELECT * FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel")
                {
                    // The source 7 is delivered by the supplier 3, the target 8 by the supplier 4; the target 9 has none.
                    var lieferanten = drariLin.Tests.FakeConnection.Row("kLiefArtikel", 71, "tArtikel_kArtikel", 7, "tLieferant_kLieferant", 3, "cLiefArtNr", "L-7", "cName", "Tasse beim Lieferanten", "fEKNetto", 2.5m);
                    int kZiel = (int)parameters["@kArtikel"];
                    // Target 8's row is overwritten whole, with key 81 and supplier 4. Any article
                    // other than 7 or 8 gets an empty table.
                    if (kZiel == 8)
                        lieferanten.Rows[0].ItemArray = new object[] { 81, 8, 4, "L-8", "Becher", 1m };
                    else if (kZiel != 7)
                        lieferanten.Rows.Clear();
                    return lieferanten;
                }
                if (sql.StartsWith("SELECT tArtikelAttribut.kArtikelAttribut", StringComparison.Ordinal))
                {
                    // The source 7 has the attributes 1 and 2 and the custom field 6, the target 8 the attribute 1 and the
                    // custom field 5; the target 9 has none.
                    var attribute = drariLin.Tests.FakeConnection.Row("kArtikelAttribut", 0, "kAttribut", 0, "kShop", 0);
                    attribute.Rows.Clear();
                    // The same query serves attributes and custom fields; @nIstFreifeld set to 1
                    // picks custom fields.
                    bool bFreifelder = (int)parameters["@nIstFreifeld"] == 1;
                    if ((int)parameters["@kArtikel"] == 7 && !bFreifelder)
                    {
                        attribute.Rows.Add(701, 1, 0);
                        attribute.Rows.Add(702, 2, 0);
                    }
                    if ((int)parameters["@kArtikel"] == 7 && bFreifelder)
                        attribute.Rows.Add(706, 6, 0);
                    if ((int)parameters["@kArtikel"] == 8)
                        attribute.Rows.Add(bFreifelder ? 805 : 801, bFreifelder ? 5 : 1, 0);
                    return attribute;
                }
                if (sql.StartsWith("SELECT cBarcode, cHAN", StringComparison.Ordinal))
                {
                    // The source 7 has an EAN, a manufacturer's number and an ASIN, no ISBN (NULL) and no UPC.
                    if ((int)parameters["@kArtikel"] != 7)
                        return drariLin.Tests.FakeConnection.Row("cBarcode", "400", "cHAN", "H-8", "cISBN", "978", "cASIN", "B08", "cUPC", "012");
                    var identifikation = drariLin.Tests.FakeConnection.Row("cBarcode", "401", "cHAN", "H-7", "cISBN", "", "cASIN", "B07", "cUPC", "");
                    // A NULL ISBN reaches the UPDATE as "@cISBN=", the same as the empty UPC.
                    identifikation.Rows[0]["cISBN"] = DBNull.Value;
                    return identifikation;
                }
                if (sql.StartsWith("SELECT kSiteId, cEpid FROM dbo.tArtikelEpid", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kSiteId", 77, "cEpid", "E-" + parameters["@kArtikel"]);
                if (sql.StartsWith("SELECT tShop.kShop", StringComparison.Ordinal))
                {
                    // The shops 1 to 3: the source 7 is in the shop 2 and, marked for deletion, in the shop 3; the target 8 in
                    // the shops 1 and 2; the target 9 in none.
                    var shops = drariLin.Tests.FakeConnection.Row("kShop", 0, "cName", "", "nAktiv", 1, "kArtikel", 0, "cDelInet", "");
                    shops.Rows.Clear();
                    int kShopArtikel = (int)parameters["@kArtikel"];
                    // Shop 1 has an article key and a deletion mark only for target 8. Elsewhere
                    // both are DBNull, which marks an article that is not in the shop.
                    shops.Rows.Add(1, "Eins", 1, kShopArtikel == 8 ? (object)8 : DBNull.Value, kShopArtikel == 8 ? (object)"N" : DBNull.Value);
                    // Shop 2 holds articles 7 and 8 with mark "N"; target 9 gets DBNull.
                    shops.Rows.Add(2, "Zwei", 1, kShopArtikel == 9 ? DBNull.Value : (object)kShopArtikel, kShopArtikel == 9 ? DBNull.Value : (object)"N");
                    // Shop 3 holds only the source, with deletion mark "Y". The online shops test
                    // expects the "Y" to be taken along.
                    shops.Rows.Add(3, "Drei", 1, kShopArtikel == 7 ? (object)7 : DBNull.Value, kShopArtikel == 7 ? (object)"Y" : DBNull.Value);
                    return shops;
                }
                if (sql.StartsWith("SELECT tArtikelDownload.kDownload", StringComparison.Ordinal))
                {
                    // The source 7 offers the downloads 1 "Anleitung" and 2 "Treiber", the target 8 the download 3, also "Treiber".
                    var downloads = drariLin.Tests.FakeConnection.Row("kDownload", 0, "cName", "");
                    downloads.Rows.Clear();
                    if ((int)parameters["@kArtikel"] == 7)
                    {
                        downloads.Rows.Add(1, "Anleitung");
                        downloads.Rows.Add(2, "Treiber");
                    }
                    // Target 8's download is also named "Treiber", so appending copies only the
                    // source's "Anleitung".
                    if ((int)parameters["@kArtikel"] == 8)
                        downloads.Rows.Add(3, "Treiber");
                    return downloads;
                }
                if (sql.StartsWith("SELECT tMedienDatei.kMedienDatei", StringComparison.Ordinal))
                {
                    // The source 7 has the media file 71 "Video", the target 8 the media file 81 "Alt".
                    var dateien = drariLin.Tests.FakeConnection.Row("kMedienDatei", 0, "cName", "");
                    dateien.Rows.Clear();
                    if ((int)parameters["@kArtikel"] == 7)
                        dateien.Rows.Add(71, "Video");
                    if ((int)parameters["@kArtikel"] == 8)
                        dateien.Rows.Add(81, "Alt");
                    return dateien;
                }
                if (sql.StartsWith("SELECT tArtikelUpload.kArtikelUpload", StringComparison.Ordinal))
                {
                    // The source 7 asks for the uploads 72 "Logo" and 73 "Foto", the target 8 for the upload 82 "foto".
                    var uploads = drariLin.Tests.FakeConnection.Row("kArtikelUpload", 0, "cName", "");
                    uploads.Rows.Clear();
                    if ((int)parameters["@kArtikel"] == 7)
                    {
                        uploads.Rows.Add(72, "Logo");
                        uploads.Rows.Add(73, "Foto");
                    }
                    if ((int)parameters["@kArtikel"] == 8)
                        uploads.Rows.Add(82, "foto");
                    return uploads;
                }
                if (sql == "SELECT * FROM tArtikelbildPlattform WHERE kArtikel = @kArtikel ORDER BY kArtikelbildPlattform")
                {
                    // The source 7 shows the picture 100 in the Wawi and 101 in the shop 3, the target 8 the picture 100 in the Wawi
                    // and 102 in the shop 3 at the second place.
                    var bilder = drariLin.Tests.FakeConnection.Row("kBild", 100, "kArtikel", 0, "kPlattform", 1, "kShop", 0, "nNr", 1, "nInet", 0);
                    // The first row is picture 100 on platform 1 and shop 0, stamped with
                    // whichever article was asked for.
                    bilder.Rows[0]["kArtikel"] = parameters["@kArtikel"];
                    // The second row is on platform 2, shop 3: picture 101 at place 1 for the
                    // source, and picture 102 at place 2 for the targets.
                    bilder.Rows.Add((int)parameters["@kArtikel"] == 7 ? 101 : 102, parameters["@kArtikel"], 2, 3, (int)parameters["@kArtikel"] == 7 ? 1 : 2, 0);
                    return bilder;
                }
                if (sql.StartsWith("SELECT tEigenschaft.kEigenschaft, ISNULL(tEigenschaftSprache.cName", StringComparison.Ordinal))
                {
                    // The source 7's variations "Farbe" (rot, blau) and "Größe" (S); the target 8's "Farbe" has the value 500 "rot", shown
                    // with the picture 102, the target 9's the value 900 "rot".
                    var werte = drariLin.Tests.FakeConnection.Row("kEigenschaft", 50, "cName", "Farbe", "kEigenschaftWert", 500, "fAufpreisNetto", 0m, "fGewichtDiff", 0m, "kBild", 102, "cWertName", "rot");
                    int kVariationen = (int)parameters["@kArtikel"];
                    if (kVariationen == 9)
                        werte.Rows[0].ItemArray = new object[] { 90, "Farbe", 900, 0m, 0m, 0, "rot" };
                    if (kVariationen == 7)
                    {
                        // The source's variation 40 "Farbe" holds rot (400) and blau (401);
                        // variation 41 "Größe" holds S (410).
                        werte.Rows[0].ItemArray = new object[] { 40, "Farbe", 400, 0m, 0m, 0, "rot" };
                        werte.Rows.Add(40, "Farbe", 401, 0m, 0m, 0, "blau");
                        werte.Rows.Add(41, "Größe", 410, 0m, 0m, 0, "S");
                    }
                    return werte;
                }
                if (sql.StartsWith("SELECT ISNULL(kStueckliste, 0) AS kStueckliste", StringComparison.Ordinal))
                {
                    // The source 7 is the bill of materials 70, the target 8 a parent of variation combinations, the target 9 neither.
                    int kTyp = (int)parameters["@kArtikel"];
                    // A bill of materials key of 0 means none. Target 8 is marked as a parent, and
                    // the bill of materials and variation tests expect it to be skipped.
                    return drariLin.Tests.FakeConnection.Row("kStueckliste", kTyp == 7 ? 70 : 0, "nIstVater", kTyp == 8 ? 1 : 0);
                }
                if (sql == "SELECT * FROM tStueckliste WHERE kStueckliste = @kStueckliste")
                {
                    var komponenten = drariLin.Tests.FakeConnection.Row("kStueckliste", 70, "kArtikel", 11, "fAnzahl", 2.0);
                    // Bill of materials 70 has component 11 twice and component 12 once, which the
                    // copy sends as @fAnzahl 2 and 1.
                    komponenten.Rows.Add(70, 12, 1.0);
                    return komponenten;
                }
                if (sql.StartsWith("SELECT fVKNetto, fAmazonVK", StringComparison.Ordinal))
                {
                    // The source 7 sells at 10.00, at Amazon at 12.00 and at eBay at its price, recommends 15.00 and computes its base
                    // price by 4, without units; the targets sell at eBay at 9.00 in the sales unit 2.
                    var preise = drariLin.Tests.FakeConnection.Row("fVKNetto", 10m, "fAmazonVK", 12m, "fEbayPreis", 0m, "fUVP", 15m, "fMassMenge", 0.25m, "fGrundpreisMenge", 1m,
                        "fVPEWert", 4m, "kVerkaufsEinheit", 2, "cVPEEinheit", "", "kMassEinheit", 0, "kGrundPreisEinheit", 0, "nVPE", 1);
                    // The replacement list has twelve values, one per column, so every price
                    // column of the targets differs from the source's.
                    if ((int)parameters["@kArtikel"] != 7)
                        preise.Rows[0].ItemArray = new object[] { 20m, 0m, 9m, 0m, 0m, 0m, 0m, 2, "", 0, 0, 0 };
                    else
                        foreach (string spalte in new[] { "kVerkaufsEinheit", "cVPEEinheit", "kMassEinheit", "kGrundPreisEinheit" })
                            preise.Rows[0][spalte] = DBNull.Value;
                    return preise;
                }
                if (sql.StartsWith("SELECT tPreis.kPreis", StringComparison.Ordinal))
                {
                    // The source 7's price for the customer group 1 from 0 and from 10 pieces, and for the group 2 in the shop 3 without tiers.
                    var preise = drariLin.Tests.FakeConnection.Row("kPreis", 1, "kKundenGruppe", 1, "kKunde", 0, "kShop", 0, "nAnzahlAb", 0, "fNettoPreis", 9.5m);
                    // Group 1 has tiers from 0 pieces at 9.5 and from 10 pieces at 8. These become
                    // @nAnzahlAb0_0/@fNettoPreis0_0 and @nAnzahlAb0_1/@fNettoPreis0_1.
                    preise.Rows.Add(1, 1, 0, 0, 10, 8m);
                    // A row with null tier and price adds group 2 in shop 3 without any tier
                    // parameters, which is why the expected list ends at "@kShop1=3".
                    preise.Rows.Add(2, 2, 0, 3, DBNull.Value, DBNull.Value);
                    return preise;
                }
                if (sql.StartsWith("SELECT kKundenGruppe, fMindestabnahme", StringComparison.Ordinal))
                {
                    // The source 7 asks the customer groups 1 and 2 to take 5 and 6, the target 8 the group 1 to take 2.
                    var abnahmen = drariLin.Tests.FakeConnection.Row("kKundenGruppe", 1, "fMindestabnahme", 2m, "fAbnahmeintervall", 1m);
                    if ((int)parameters["@kArtikel"] == 7)
                    {
                        // The source's row is overwritten to group 1 at 5 and 5, then group 2 at 6
                        // and 3 is added. The targets keep group 1 at 2 and 1.
                        abnahmen.Rows[0].ItemArray = new object[] { 1, 5m, 5m };
                        abnahmen.Rows.Add(2, 6m, 3m);
                    }
                    return abnahmen;
                }
                // Returns key 95, which the bill of materials test expects as target 9's new bill
                // of materials.
                if (sql == "EXEC spGetAndUpdatePK @p0")
                    return drariLin.Tests.FakeConnection.Row("k", 95);
                // Returns 910 for a copied row. The variation test expects the copied "Größe" to
                // take key 910, with value 410 then copied under it.
                if (sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; SELECT * INTO #Datei", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kNeu", 910);
                // Returns 900 as the key of a newly copied attribute.
                if (sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; INSERT INTO dbo.tArtikelAttribut", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kNeu", 900);
                if (sql.StartsWith("INSERT INTO tLiefArtikel", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kLiefArtikel", 100);
                // Only the article's base row is left to match; every other statement gets null.
                if (!sql.StartsWith("SELECT tArtikel.cArtNr", StringComparison.Ordinal))
                    return null;
                int kArtikel = (int)parameters["@kArtikel"];
                return kArtikel == 7
                    ? drariLin.Tests.FakeConnection.Row("cArtNr", "A-7", "cName", "Tasse", "fArtGewicht", 0.3m, "fGewicht", 0.4m, "fBreite", 8m, "fHoehe", 10m, "fLaenge", 8m, "fEKNetto", 2.5m)
                    : drariLin.Tests.FakeConnection.Row("cArtNr", "A-" + kArtikel, "cName", "Becher", "fArtGewicht", 0m, "fGewicht", 0m, "fBreite", 0m, "fHoehe", 0m, "fLaenge", 0m, "fEKNetto", 1m);
            });
        }

        /// <summary>
        /// The features of the source 7 (a second value of feature 2 and one without feature) and of the target 8 (feature 1
        /// with the same value under another key, feature 2 with another value); the target 9 has none.
        /// </summary>
        private static System.Data.DataTable Merkmale(int kArtikel)
        {
            // As with Row elsewhere, the single row is cleared so that only the rows added below
            // remain.
            var table = drariLin.Tests.FakeConnection.Row("kMerkmal", 0, "kMerkmalWert", 0, "cWert", "");
            table.Rows.Clear();
            if (kArtikel == 7)
            {
                table.Rows.Add(1, 10, "rot");
                table.Rows.Add(2, 20, "groß");
                // The source's row with feature 0 stands for a value without a feature; appending
                // is expected to skip it.
                table.Rows.Add(0, 30, "ohne");
            }
            if (kArtikel == 8)
            {
                // Target 8's feature 1 has value "rot" under key 11, where the source uses key 10,
                // so appending skips the source's "rot". Feature 2 has "klein" (21), and appending
                // adds the source's "groß" (20).
                table.Rows.Add(1, 11, "rot");
                table.Rows.Add(2, 21, "klein");
            }
            return table;
        }

        /// <summary>
        /// The texts of the source 7 (the Wawi's in German, the shop 3's in German and English) and of the target 8 (the
        /// Wawi's in German, with a title); the target 9 has none.
        /// </summary>
        private static System.Data.DataTable Beschreibungen(int kArtikel)
        {
            // The columns are language, platform, shop, then six texts, in the order Rows.Add
            // fills them below.
            var table = drariLin.Tests.FakeConnection.Row("kSprache", 0, "kPlattform", 0, "kShop", 0, "cName", "", "cBeschreibung", "", "cKurzBeschreibung", "",
                "cTitleTag", "", "cMetaKeywords", "", "cMetaDescription", "", "cUrlPfad", "");
            table.Rows.Clear();
            if (kArtikel == 7)
            {
                table.Rows.Add(1, 1, 0, "Tasse", "Aus Porzellan", "Weiß", "", "", "", "tasse");
                // The source's shop text on platform 2, shop 3 exists in both languages. Target 8
                // has no text in that channel, so the copy inserts both rows.
                table.Rows.Add(1, 2, 3, "Tasse", "Im Shop", "Shop kurz", "", "", "", "tasse");
                table.Rows.Add(2, 2, 3, "Cup", "Porcelain", "White", "", "", "", "cup");
            }
            if (kArtikel == 8)
                table.Rows.Add(1, 1, 0, "Becher", "Alt", "alt", "Becher kaufen", "", "", "becher");
            // The source 10 and the target 11: the shops 3 and 4 of one platform, in German.
            if (kArtikel >= 10)
            {
                table.Rows.Add(1, 2, 3, kArtikel == 10 ? "Tasse 3" : "Becher 3", "", "", "", "", "", "");
                table.Rows.Add(1, 2, 4, kArtikel == 10 ? "Tasse 4" : "Becher 4", "", "", "", "", "", "");
            }
            return table;
        }

        /// <summary>
        /// Closes each message; at the dialog's first opening chooses the area in the row (0: dimensions and weights, 2:
        /// features, 3: configuration groups, 4: storage options, 5: cross-selling, 6: master data, 7: description texts, 11: special prices, 12: suppliers, 13: attributes, 14: custom fields, 15: identification numbers, 16: online shops, 17: downloads, 18: media files, 19: uploads, 20: pictures, 21: bill of materials, 22: variations, 23: prices) in the mode's column (1: append, 2: replace) and copies, at its second one hands over the targets with
        /// their state and cancels.
        /// </summary>
        private static EventHandler WaehlenUndKopieren(int zeile, int spalte, Action<string[]> zweitesMal = null)
        {
            // Runs on every idle pass while the modal dialog's loop is active, so it can act on
            // the dialog the copy is still waiting on.
            return (sender, e) =>
            {
                // A modal form that is not the copy dialog, such as a message box, is closed first
                // and the pass ends. Later idle passes then reach the dialog itself.
                var meldung = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Name != "ArtikelDetailsKopierenView");
                if (meldung != null)
                {
                    meldung.Close();
                    return;
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "ArtikelDetailsKopierenView");
                // Tag "2" means the handler is done; later idle passes leave the dialog alone
                // until it closes.
                if (dialog == null || "2".Equals(dialog.Tag))
                    return;
                var footer = (cylatroDialogFooter)dialog.Controls.Find("DialogFooter", true).Single();
                if (dialog.Tag == null)
                {
                    // Tag is set to "1" before OK is pressed, so a second idle pass during the
                    // copy cannot tick and click again.
                    dialog.Tag = "1";
                    ((DataGridView)dialog.Controls.Find("StrategienGrid", true).Single()).Rows[zeile].Cells[spalte].Value = true;
                    footer.getButton(cylatroFooterType.OK).PerformClick();
                    return;
                }
                dialog.Tag = "2";
                // Each entry is sub-item 0 and sub-item 2 joined by a space, e.g. "A-8 Kopiert" or
                // "A-9 gesperrt" in the failure test.
                zweitesMal?.Invoke(((ListView)dialog.Controls.Find("ZielArtikelListView", true).Single()).Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems[0].Text + " " + i.SubItems[2].Text).ToArray());
                // Aborting the reopened dialog ends the call, so the test can continue after it.
                footer.getButton(cylatroFooterType.Abort).PerformClick();
            };
        }

        [TearDown]
        public void Reset()
        {
            // Restores Verbindung so the next test does not keep this test's fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            VergissSpalten();
        }

        /// <summary>The record layer reads a table's columns once: this fixture answers its own, before and after each test.</summary>
        [SetUp]
        public void VergissSpalten()
        {
            // Reads the record layer's private static cache of columns per table through
            // reflection. GetField returns null if the name changes, and the cast and Remove would
            // then throw.
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Locks on the cache object itself before removing entries.
            lock (spalten)
            {
                // Only the two tables whose columns this fixture answers are dropped, so their
                // next read comes from Datenbank's TOP 0 answers.
                spalten.Remove("tLiefArtikel");
                spalten.Remove("tArtikelSonderpreis");
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_TheChosenAreaIsWrittenIntoEveryTarget_NotThePurchasePrice()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            // Row 0, column 2 selects dimensions and weights in replace mode.
            EventHandler idle = WaehlenUndKopieren(0, 2);
            // Attached before the call, because the call does not return until the dialog it opens
            // has been closed by this handler.
            Application.Idle += idle;
            try
            {
                // The targets include the source 7; the expected UPDATEs for 8 and 9 only show
                // that the source is not written into itself.
                int result = new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9;7");

                Assert.That(result, Is.EqualTo(0));
                var updates = fake.Sent("UPDATE dbo.tArtikel");
                Assert.That(updates.Select(u => u["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // The source's decimal 0.3 arrives as the expected 0.3, and its length of 8 as
                // 8.0.
                Assert.That(updates[0]["@fArtGewicht"], Is.EqualTo(0.3));
                Assert.That(updates[0]["@fLaenge"], Is.EqualTo(8.0));
                // The source's purchase price 2.5 is not part of this area, so its parameter is
                // absent.
                Assert.That(updates[0].ContainsKey("@fEKNetto"), Is.False);
            }
            finally
            {
                // Detached in finally, so a failing assertion cannot leave the handler driving
                // dialogs in later tests.
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedFeatures_SkipTheSameValueAndThoseWithoutFeature_AddAnotherValue()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(2, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var merkmale = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelMerkmal");
                Assert.That(merkmale.Select(m => m["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // Target 8 keeps 1/11 and 2/21 and gains 2/20. The source's 1/10 shares the value
                // "rot", and its feature 0 row is skipped.
                Assert.That(merkmale[0].Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@kMerkmal0=1", "@kMerkmalWert0=11", "@kMerkmal1=2", "@kMerkmalWert1=21", "@kMerkmal2=2", "@kMerkmalWert2=20" }));
                // Target 9 has no features and receives the source's 1/10 and 2/20 in order, still
                // without the feature 0 row.
                Assert.That(merkmale[1].Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@kMerkmal0=1", "@kMerkmalWert0=10", "@kMerkmal1=2", "@kMerkmalWert1=20" }));
                // Appending features sends no article UPDATE.
                Assert.That(fake.Sent("UPDATE dbo.tArtikel"), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedConfigurationGroups_AreWrittenInTheirOrder_EachOnce()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(3, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var gruppen = fake.Statements.Single(s => s.Key.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelKonfiggruppe", StringComparison.Ordinal));
                // The target's group 5 keeps sort 0, and the source's 4 follows at sort 1. Group 5
                // is not written twice, though the source has it too.
                Assert.That(gruppen.Value.Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kKonfiggruppe0=5", "@nSort0=0", "@kKonfiggruppe1=4", "@nSort1=1" }));
                // The statement text contains the second row's value tuple by its numbered
                // parameters.
                Assert.That(gruppen.Key, Does.Contain("(@kArtikel, @kKonfiggruppe1, @nSort1)"));
                Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelMerkmal"), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_ATargetThatCannotBeSaved_KeepsItsErrorAndTheDialogOpensAgain()
        {
            var fake = Datenbank((sql, k) =>
            {
                // Only the UPDATE for target 9 fails; its exception message becomes that target's
                // state.
                if (sql.StartsWith("UPDATE dbo.tArtikel", StringComparison.Ordinal) && (int)k == 9)
                    throw new InvalidOperationException("gesperrt");
            });
            prireTec.DB.Verbindung = () => fake;
            string[] ziele = null;
            EventHandler idle = WaehlenUndKopieren(0, 2, z => ziele = z);
            Application.Idle += idle;
            try
            {
                // The targets are separated by a comma here rather than a semicolon, and both are
                // still processed.
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8,9");

                // Target 8 is saved and keeps "Kopiert". Target 9 keeps the thrown message, and
                // the dialog has reopened for WaehlenUndKopieren to read it.
                Assert.That(ziele, Is.EqualTo(new[] { "A-8 Kopiert", "A-9 gesperrt" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_StorageOptions_ReplaceAllFiveColumnsOfEveryTarget()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(4, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var updates = fake.Sent("UPDATE dbo.tArtikel");
                Assert.That(updates.Select(u => u["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // Target 9 receives all five of the source's storage values, including its release
                // date.
                Assert.That(updates[1].Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@nAutomatischeLiefertageberechnung=True", "@nLiefertageWennAusverkauft=3", "@kLieferStatus=2", "@nBearbeitungszeit=1",
                        "@dErscheinungsdatum=" + new DateTime(2027, 1, 15) }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_CrossSelling_ReplacesTheTargetsArticlesWithTheSourcesInTheirGroups()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(5, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var xsells = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tXSell");
                Assert.That(xsells.Select(x => x["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // Target 8's cross-sell article 13 is gone; only the source's 11 in group 1 and 12
                // in group 2 are written.
                Assert.That(xsells[0].Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@kXSellArtikel0=11", "@kXSellGruppe0=1", "@kXSellArtikel1=12", "@kXSellGruppe1=2" }));
                Assert.That(fake.Sent("UPDATE dbo.tArtikel"), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_MasterData_ReplaceManufacturerGoodsGroupTaxAndShippingClassOfEveryTarget()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(6, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var updates = fake.Sent("UPDATE dbo.tArtikel");
                Assert.That(updates.Select(u => u["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // The source's NULL goods group arrives as an empty parameter.
                Assert.That(updates[0].Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@kHersteller=3", "@kWarengruppe=", "@kSteuerklasse=1", "@kVersandklasse=2" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_DescriptionTexts_ReplaceTheTargetsTexts_AndAddTheSourcesOtherChannels_FromTheTargetsOwnTextInThatLanguage()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(7, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var update = fake.Sent("UPDATE dbo.tArtikelBeschreibung SET cName = @cName, cBeschreibung").Single();
                // Target 8 keeps its own name "Becher" in its platform 1 text, while description
                // and short description come from the source.
                Assert.That(new[] { update["@kArtikel"], update["@kPlattform"], update["@kSprache"], update["@cName"], update["@cBeschreibung"], update["@cKurzBeschreibung"] },
                    Is.EqualTo(new object[] { 8, 1, 1, "Becher", "Aus Porzellan", "Weiß" }));
                var neu = fake.Sent("INSERT INTO dbo.tArtikelBeschreibung");
                // On platform 2, shop 3, the German row takes the name and title from target 8's
                // own German text. The English row has no such text, so its name and title are
                // empty.
                Assert.That(neu.Select(n => n["@kArtikel"] + " " + n["@kPlattform"] + "/" + n["@kShop"] + " " + n["@kSprache"] + ": " + n["@cName"] + ", " + n["@cBeschreibung"] + ", " + n["@cTitleTag"]),
                    Is.EqualTo(new[] { "8 2/3 1: Becher, Im Shop, Becher kaufen", "8 2/3 2: , Porcelain, " }));
                // The trailing space in the prefix keeps tArtikelBeschreibung statements out of
                // this check.
                Assert.That(fake.Sent("UPDATE dbo.tArtikel "), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_Names_GoIntoTheTargetsTextOfTheSameShop()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            // Row 8 is the names area in replace mode, with source 10 and target 11.
            EventHandler idle = WaehlenUndKopieren(8, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 10, "11");

                // Each shop's name goes into the target's text of that shop: "Tasse 3" into shop 3
                // and "Tasse 4" into shop 4.
                Assert.That(fake.Sent("UPDATE dbo.tArtikelBeschreibung SET cName = @cName, cBeschreibung").Select(u => u["@kShop"] + ": " + u["@cName"]),
                    Is.EqualTo(new[] { "3: Tasse 3", "4: Tasse 4" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_SpecialPrices_ReplaceTheTargetsSettingsAndPrices_AndATargetWithoutOneGetsItsOwn()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(11, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var einstellungen = fake.Sent("UPDATE tArtikelSonderpreis").Single();
                // Target 8's existing special price 80 is updated in place, by its key, rather
                // than replaced.
                Assert.That(einstellungen["@pk0"], Is.EqualTo(80));
                // The source's settings land in it: article 8, active, the source's start date, a
                // NULL end, no date limit and a stock limit of 5.
                Assert.That(einstellungen.Values, Is.SupersetOf(new object[] { 8, 1, new DateTime(2027, 3, 1), DBNull.Value, 0, 5 }));
                // Target 9, which had no special price, gets an inserted one for itself.
                Assert.That(fake.Inserted("tArtikelSonderpreis", "kArtikel"), Is.EqualTo(9));
                Assert.That(fake.Inserted("tArtikelSonderpreis", "nIstAnzahl"), Is.EqualTo(1));
                var preise = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tSonderpreise");
                // Prices are rewritten for 80 (target 8) and for 90 (the key the fake returned for
                // target 9's insert).
                Assert.That(preise.Select(p => p["@kArtikelSonderpreis"]), Is.EqualTo(new object[] { 80, 90 }));
                // Target 9's new special price carries both of the source's prices, with their
                // groups and shops.
                Assert.That(preise[1].Where(p => p.Key != "@kArtikelSonderpreis").Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@kKundenGruppe0=1", "@kShop0=0", "@fNettoPreis0=9.99", "@kKundenGruppe1=2", "@kShop1=3", "@fNettoPreis1=8.5" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_Suppliers_ReplaceTheTargetsOwn_WithoutTheSuppliersNumberAndName()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(12, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                // Only target 8 had a supplier row (81), so only its supplier prices are deleted.
                Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tLiefArtikelPreis").Select(d => d["@kLiefArtikel"]), Is.EqualTo(new object[] { 81 }));
                // One supplier row is inserted for each target.
                Assert.That(fake.Sent("INSERT INTO tLiefArtikel").Count, Is.EqualTo(2));
                // The checked insert is for target 9 with the source's supplier 3 and an empty
                // name, not the source's name.
                Assert.That(new[] { "tArtikel_kArtikel", "tLieferant_kLieferant", "cName" }.Select(c => fake.Inserted("tLiefArtikel", c)), Is.EqualTo(new object[] { 9, 3, "" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedAttributes_AddOnlyThoseTheTargetLacks_WithTheirValues()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(13, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var neu = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; INSERT INTO dbo.tArtikelAttribut");
                // Target 8 already has attribute 1, so only 2 (from 702) is added. Target 9 gets
                // both, 1 from 701 and 2 from 702.
                Assert.That(neu.Select(n => n["@kArtikel"] + ": " + n["@kAttribut"] + " from " + n["@kQuelle"]), Is.EqualTo(new[] { "8: 2 from 702", "9: 1 from 701", "9: 2 from 702" }));
                // Appending deletes nothing from the targets' attributes.
                Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelAttributSprache"), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_CustomFields_ReplaceTheTargetsOwnWithTheSourcesAndTheirValues()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(14, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                // Only target 8's custom field 805 is removed; target 9 has none.
                Assert.That(fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelAttributSprache").Select(d => d["@kArtikelAttribut"]), Is.EqualTo(new object[] { 805 }));
                var neu = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; INSERT INTO dbo.tArtikelAttribut");
                // Both targets get the source's custom field 6, copied from row 706.
                Assert.That(neu.Select(n => n["@kArtikel"] + ": " + n["@kAttribut"] + " from " + n["@kQuelle"]), Is.EqualTo(new[] { "8: 6 from 706", "9: 6 from 706" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_IdentificationNumbers_ReplaceTheTargetsOwn_AndClearItsEpids()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(15, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var update = fake.Sent("UPDATE dbo.tArtikel").Single();
                Assert.That(update.Select(p => p.Key + "=" + p.Value),
                    Is.EqualTo(new[] { "@cBarcode=401", "@cHAN=H-7", "@cISBN=", "@cASIN=B07", "@cUPC=", "@kArtikel=8" }));
                var epids = fake.Statements.Single(s => s.Key.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelEpid", StringComparison.Ordinal));
                // The statement deletes target 8's epids without inserting the source's.
                Assert.That(epids.Key, Does.Not.Contain("INSERT"));
                Assert.That(epids.Value["@kArtikel"], Is.EqualTo(8));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_OnlineShops_TheTargetLeavesTheShopsTheSourceIsNotIn_AndTakesItsOthersWithTheirDeletionMark()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(16, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var shops = fake.Statements.Single(s => s.Key.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelShop", StringComparison.Ordinal));
                // Target 8 leaves shop 1, because the source is not in it, and keeps shops 2 and
                // 3.
                Assert.That(shops.Key, Does.StartWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelShop WHERE kArtikel = @kArtikel AND kShop NOT IN (@kShop0, @kShop1);"));
                // Each kept shop takes the source's deletion mark: "N" for shop 2 and "Y" for shop
                // 3.
                Assert.That(shops.Value.Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kShop0=2", "@cDelInet0=N", "@kShop1=3", "@cDelInet1=Y", "@kArtikel=8" }));
                Assert.That(fake.Sent("UPDATE dbo.tArtikel"), Is.Empty);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedDownloads_AddOnlyThoseWhoseNameTheTargetLacks()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(17, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var downloads = fake.Statements.Single(s => s.Key.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelDownload", StringComparison.Ordinal));
                // The target's own download 3 comes first. The source's "Treiber" is skipped by
                // name, so only download 1 "Anleitung" is added.
                Assert.That(downloads.Value.Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kDownload0=3", "@kDownload1=1", "@kArtikel=8" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_MediaFiles_ReplaceTheTargetsOwn_WithCopiesOfTheSources()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(18, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var geloescht = fake.Statements.Single(s => s.Key.Contains("DELETE FROM dbo.tMedienDatei WHERE"));
                // Target 8's own media file 81 is deleted.
                Assert.That(geloescht.Value["@kMedienDatei"], Is.EqualTo(81));
                var kopie = fake.Statements.Single(s => s.Key.Contains("INSERT INTO dbo.tMedienDatei SELECT"));
                // The source's file 71 is copied under target 8.
                Assert.That(kopie.Value.Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kArtikel=8", "@kQuelle=71" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedUploads_CompareTheirNamesCaseSensitively_AndAreCopiedUnderTheTarget()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(19, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var kopien = fake.Statements.Where(s => s.Key.Contains("INSERT INTO dbo.tArtikelUpload SELECT")).ToList();
                // Both of the source's uploads are copied under target 8, because "Foto" and
                // "foto" count as different names.
                Assert.That(kopien.Select(k => k.Value["@kQuelle"] + ">" + k.Value["@kArtikel"]), Is.EqualTo(new[] { "72>8", "73>8" }));
                // The first copy also copies its language rows in the same statement.
                Assert.That(kopien[0].Key, Does.Contain("INSERT INTO dbo.tArtikelUploadSprache SELECT"));
                Assert.That(fake.Statements.Any(s => s.Key.Contains("DELETE FROM dbo.tArtikelUpload")), Is.False);
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedPictures_FollowTheTargetsOnTheirPlatform_AreSynchronised_AndTheVariationValuesLoseTheirPicture()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(20, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8");

                var bilder = fake.Statements.Single(s => s.Key.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; IF EXISTS (SELECT * FROM dbo.tArtikelbildPlattform", StringComparison.Ordinal));
                // Appending pictures deletes none of the target's.
                Assert.That(bilder.Key, Does.Not.Contain("DELETE"));
                // Picture 100 already exists on the Wawi platform and is not repeated. Target 8's
                // 102 keeps place 2 on platform 2, and the source's 101 follows at place 3.
                Assert.That(bilder.Value.Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[]
                {
                    "@kBild0=100", "@kPlattform0=1", "@kShop0=0", "@nNr0=1", "@nInet0=0",
                    "@kBild1=102", "@kPlattform1=2", "@kShop1=3", "@nNr1=2", "@nInet1=1",
                    "@kBild2=101", "@kPlattform2=2", "@kShop2=3", "@nNr2=3", "@nInet2=1", "@kArtikel=8",
                }));
                var wertBild = fake.Sent("UPDATE dbo.tEigenschaftWertPict").Single();
                // Target 8's variation value 500, which showed picture 102, is set to picture 0.
                Assert.That(wertBild["@kBild"], Is.EqualTo(0));
                Assert.That(wertBild["@kEigenschaftWert"], Is.EqualTo(500));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_BillOfMaterials_MakesATargetABillOfMaterialsWithTheComponents_ButNotAParentOfVariationCombinations()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(21, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var neu = fake.Sent("UPDATE dbo.tArtikel SET kStueckliste").Single();
                // Target 8 is a parent of variation combinations and is skipped; only target 9
                // becomes a bill of materials.
                Assert.That(neu["@kArtikel"], Is.EqualTo(9));
                // The new bill of materials takes key 95 from spGetAndUpdatePK.
                Assert.That(neu["@kStueckliste"], Is.EqualTo(95));
                var komponenten = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tStueckliste").Single();
                // The components from bill of materials 70 are written under 95: 11 twice and 12
                // once.
                Assert.That(komponenten.Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kKomponente0=11", "@fAnzahl0=2", "@kKomponente1=12", "@fAnzahl1=1", "@kStueckliste=95" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void ArtikelDetailsKopieren_AppendedVariations_AddTheValuesTheTargetsVariationLacks_AndTheOtherVariations_ButNotToAParentOfCombinations()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(22, 1);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                // The prefix is compared ignoring case, so copies into any table are collected. A
                // copy whose text inserts into teigenschaftwert counts as a value; any other
                // counts as a variation.
                var kopien = fake.Statements.Where(s => s.Key.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; SELECT * INTO #Datei FROM dbo.t", StringComparison.OrdinalIgnoreCase))
                    .Select(s => s.Key.Contains("INSERT INTO dbo.teigenschaftwert SELECT")
                        ? "Wert " + s.Value["@kQuelle"] + ">" + s.Value["@kEigenschaft"]
                        : "Variation " + s.Value["@kQuelle"] + ">" + s.Value["@kArtikel"]);
                // Target 8, the parent, gets nothing. Target 9's "Farbe" (90) gains the missing
                // blau (401), "Größe" is copied as a new variation from 41, and its value 410 goes
                // under the new key 910.
                Assert.That(kopien, Is.EqualTo(new[] { "Wert 401>90", "Variation 41>9", "Wert 410>910" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    
        [Test]
        public void ArtikelDetailsKopieren_Prices_ReplaceTheTargetsPriceColumnsCustomerGroupPricesAndTakings_AndResetThePurchasePrice()
        {
            var fake = Datenbank();
            prireTec.DB.Verbindung = () => fake;
            EventHandler idle = WaehlenUndKopieren(23, 2);
            Application.Idle += idle;
            try
            {
                new CQuadeDor().CYLATRO_ArtikelDetailsKopieren("127.0.0.1,1", "Wawi", "sa", "x", 1, 7, "8;9");

                var updates = fake.Sent("UPDATE dbo.tArtikel");
                Assert.That(updates.Select(u => u["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // The source's prices arrive as doubles, its NULL sales unit as DBNull, and the
                // purchase price is reset to 0.
                Assert.That(new[] { "@fVKNetto", "@fAmazonVK", "@fEbayPreis", "@fUVP", "@fVPEWert", "@nVPE", "@kVerkaufsEinheit", "@fEKNetto" }.Select(p => updates[0][p]),
                    Is.EqualTo(new object[] { 10.0, 12.0, 0.0, 15.0, 4.0, 1, DBNull.Value, 0.0 }));
                var preise = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kPreis INT;");
                // One price statement is sent for each target, 8 then 9.
                Assert.That(preise.Select(p => p["@kArtikel"]), Is.EqualTo(new object[] { 8, 9 }));
                // Tiers are numbered per group (suffix group_tier). Group 2 in shop 3 has no tier,
                // so no tier parameters follow it.
                Assert.That(preise[0].Where(p => p.Key != "@kArtikel").Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kKundenGruppe0=1", "@kKunde0=0", "@kShop0=0",
                    "@nAnzahlAb0_0=0", "@fNettoPreis0_0=9.5", "@nAnzahlAb0_1=10", "@fNettoPreis0_1=8", "@kKundenGruppe1=2", "@kKunde1=0", "@kShop1=3" }));
                // The first minimum-purchase statement belongs to target 8 and carries the
                // source's two groups.
                var abnahmen = fake.Sent("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelAbnahme").First();
                Assert.That(abnahmen.Select(p => p.Key + "=" + p.Value), Is.EqualTo(new[] { "@kKundenGruppe0=1", "@fMindestabnahme0=5", "@fAbnahmeintervall0=5",
                    "@kKundenGruppe1=2", "@fMindestabnahme1=6", "@fAbnahmeintervall1=3", "@kArtikel=8" }));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }
    }
}
