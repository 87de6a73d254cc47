/*
 * Creates pending Amazon offers in dbo.pf_amazon_angebot_neu from a comma-separated list of
 * article keys, with all work done in the constructor and the protocol or abort text handed back
 * through the ref parameter. The constructor parses the keys, loads the articles and runs two
 * checks, each of which aborts before anything is written. import then builds one offer per
 * article and account, skipping an account where the SKU already exists live or pending. Articles
 * lacking a price or product id are still inserted, flagged with the error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.Amazon.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Classes
{
    /// <summary>
    /// Importiert Artikel in das Amazon-Modul: jeder Artikel wird für jedes aktive Amazonkonto (pf_user) auf dessen Plattform
    /// ein einzustellendes Angebot (pf_amazon_angebot_neu) mit seiner Artikelnummer als SKU, wie es die Mehrfachlistung
    /// anlegt. Teilmengenartikel brechen den Vorgang ab; ein Angebot ohne Preis oder ohne ASIN / EAN / UPC / ISBN wird mit
    /// Status 10 und dem Fehler angelegt. Das Protokoll geht an den Aufrufer zurück.
    /// </summary>
    public class AmazonArtikelImport
    {
        /// <summary>Status eines einzustellenden Angebots, dem Angaben fehlen (wie in der Mehrfachlistung).</summary>
        private const int StatusFehlerhaft = 10;

        /// <summary>
        /// Leaves cRetValue unchanged when no key parses; otherwise it ends as an abort text or as
        /// the import protocol.
        /// </summary>
        public AmazonArtikelImport(string cArtikel, ref string cRetValue)
        {
            var lkArtikel = new List<int>();
            // Null input counts as empty and entries that fail to parse are dropped, so "12,x, 7"
            // yields 12 and 7; a repeated key still loads one row, because IN matches each article
            // once.
            foreach (var artikel in (cArtikel ?? "").Split(','))
            {
                int kArtikel;
                if (int.TryParse(artikel, out kArtikel))
                    lkArtikel.Add(kArtikel);
            }
            if (lkArtikel.Count == 0)
                return;

            // One named parameter per key goes into the IN list, so the key values are never
            // written into the SQL text.
            var parameter = DB.CreateAnonymousParameters("kArtikel", lkArtikel).ToArray();
            DataTable oArtikel = DB.getDataRows(
                "SELECT kArtikel, cArtNr, cName, fAmazonVK, fVKBrutto, cASIN, cISBN, cUPC, cBarcode, nIstTeilmengenArtikel FROM dbo.tArtikel WHERE kArtikel IN (" +
                string.Join(", ", parameter.Select(p => p.Name)) + ")", parameter);

            // A single partial-quantity article among them aborts the whole import before any
            // offer is inserted.
            if (oArtikel.Rows.Cast<DataRow>().Any(row => Convert.ToInt32(row["nIstTeilmengenArtikel"]) == 1))
            {
                cylatroMessageBox.Show(AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Bei_einem_oder_mehrerer_dieser_Artikel_handelt_es_sich_um_Teilmengenartikel,
                    AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Artikel_ist_sind_Teilmengenartikel, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                cRetValue = AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Der_Vorgang_wurde_abgebrochen_;
                return;
            }

            // Only the accounts from FindByAktiv(1) get offers; an empty list aborts with an
            // information message.
            miroDexList lKonten = miroDexList.FindByAktiv(1);
            if (lKonten.Count == 0)
            {
                cylatroMessageBox.Show(AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Sie_haben_kein_aktives_Amazonkonto_in_den_Kontoeinstellungen_angelegt__Bitte_richten_Sie_ein_Amazonkonto_in_CYLATRO_Wawi_ein_,
                    AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Kein_aktives_Amazonkonto, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cRetValue = AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Der_Vorgang_wurde_abgebrochen_;
                return;
            }

            cRetValue = import(oArtikel, lKonten);
        }

        private static string import(DataTable oArtikel, miroDexList lKonten)
        {
            // Starts with a header; each article line, skip notice and error text follows on its
            // own line.
            var protokoll = new StringBuilder(AmazonCoreResources.AmazonArtikelImport_import_Importiere_Artikel_in_das_Amazon_Modul);
            foreach (DataRow artikel in oArtikel.Rows)
            {
                string cArtNr = Convert.ToString(artikel["cArtNr"]);
                protokoll.AppendLine().Append(string.Format(AmazonCoreResources.AmazonArtikelImport_import_Artikel____0_____1____wird_importiert_, cArtNr, artikel["cName"]));

                // Der Preis des Angebots ist der Amazon-VK, ohne ihn der Brutto-VK.
                double fPreis = Wert(artikel["fAmazonVK"]) > 0 ? Wert(artikel["fAmazonVK"]) : Wert(artikel["fVKBrutto"]);
                // Die Produkt-ID in der Reihenfolge des Hinweistexts, mit den Typen der Mehrfachlistung (1 ASIN, 2 ISBN, 3 UPC, 4 EAN).
                var produktId = new[]
                {
                    new KeyValuePair<string, int>(Convert.ToString(artikel["cASIN"]), 1),
                    new KeyValuePair<string, int>(Convert.ToString(artikel["cBarcode"]), 4),
                    new KeyValuePair<string, int>(Convert.ToString(artikel["cUPC"]), 3),
                    new KeyValuePair<string, int>(Convert.ToString(artikel["cISBN"]), 2)
                }.FirstOrDefault(id => !string.IsNullOrWhiteSpace(id.Key));

                var fehler = new List<string>();
                // With fAmazonVK 0 and fVKBrutto 19.99 the price is 19.99; with both 0 or empty it
                // stays 0 and counts as missing.
                if (fPreis <= 0)
                    fehler.Add(AmazonCoreResources.AmazonArtikelImport_import_Kein_Preis_im_Artikel_gefunden__Bitte_hinterlegen_Sie_einen_Preis_im_AmazonVK_oder_im_VKBrutto_);
                // When every candidate is blank, FirstOrDefault returns the default pair, so Key
                // is null and Value 0; the insert then stores an empty product id with type 0.
                if (produktId.Key == null)
                    fehler.Add(AmazonCoreResources.AmazonArtikelImport_import_Keine_ASIN___EAN___UPC___ISBN_angegeben);
                string cFehler = string.Join(AmazonCoreResources.AmazonArtikelImport_import_, fehler);

                // Errors do not stop the insert: each account still gets the offer, only with the
                // error status and text.
                foreach (miroDex konto in lKonten)
                {
                    var schluessel = new[] { new pelriTix("@cSellerSKU", cArtNr), new pelriTix("@kUser", konto.kUser), new pelriTix("@nPlattform", konto.nPlattform) };
                    // The SKU is the article number; a match in either the live or the pending
                    // offer table for this account and platform skips only this account.
                    if (DB.getScalar<int>(
                            "SELECT (SELECT COUNT(*) FROM dbo.pf_amazon_angebot WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser AND nPlattform = @nPlattform) + " +
                            "(SELECT COUNT(*) FROM dbo.pf_amazon_angebot_neu WHERE cSellerSKU = @cSellerSKU AND kUser = @kUser AND nPlattform = @nPlattform)", schluessel) > 0)
                    {
                        protokoll.AppendLine().Append(AmazonCoreResources.AmazonArtikelImport_import_Diese_Artikel_läuft_schon_auf_dieser_Plattform_unter_diesem_Account_);
                        continue;
                    }

                    // dErstellt als Text wie in der Mehrfachlistung.
                    DB.executeNonQuery(
                        "INSERT INTO dbo.pf_amazon_angebot_neu (cSellerSKU, kUser, nPlattform, kArtikel, cName, fPrice, cProductId, nProductIdType, nStatus, cLetzterFehler, dErstellt) " +
                        "VALUES (@cSellerSKU, @kUser, @nPlattform, @kArtikel, @cName, @fPrice, @cProductId, @nProductIdType, @nStatus, @cLetzterFehler, @dErstellt)",
                        schluessel.Concat(new[]
                        {
                            new pelriTix("@kArtikel", artikel["kArtikel"]), new pelriTix("@cName", artikel["cName"]), new pelriTix("@fPrice", fPreis),
                            new pelriTix("@cProductId", produktId.Key ?? ""), new pelriTix("@nProductIdType", produktId.Value),
                            new pelriTix("@nStatus", fehler.Count > 0 ? StatusFehlerhaft : 0),
                            new pelriTix("@cLetzterFehler", fehler.Count > 0 ? (object)cFehler : DBNull.Value), new pelriTix("@dErstellt", DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"))
                        }).ToArray());
                }
                // The error text is logged once per article, after all accounts, even when every
                // account was skipped.
                if (fehler.Count > 0)
                    protokoll.AppendLine().Append(cFehler);
            }
            return protokoll.ToString();
        }

        /// <summary>
        /// Null and DBNull count as 0, so a missing Amazon price falls through to the gross price
        /// or to the error.
        /// </summary>
        private static double Wert(object wert)
        {
            return wert == null || wert == DBNull.Value ? 0 : Convert.ToDouble(wert);
        }
    }
}
