/*
 * Builds the preview rows of the price calculation. KalkulierePreisAusWawi reads the default
 * currency and walks the chosen article keys, and KalkuliereArtikel derives each new price from
 * the configured base price. One tier price column per tier of the model is then appended to each
 * row. The static StaffelPreisDetails is cleared at the start of every run and filled by
 * KalkuliereStaffelpreis as a side effect, so it holds only the latest run's tier records. Each
 * row's values live in a DBObjekt built with Setze, which VorschauZeile formats and attaches as
 * the item's Tag. All choices come from the static PreiskalkSettings, which must be set before a
 * run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// <para>Beschreibung:</para>
    ///
    /// Die Preiskalkulation der Artikel (Modus Normal): liest für jeden gewählten Artikel die Preisgrundlage, rechnet sie
    /// in den zu berechnenden Preis um (brutto oder netto mit dem Steuersatz des Artikels) und daraus mit
    /// <see cref="PreiskalkSettings.KalkulierePreis"/> den neuen Preis. Jede Zeile der Vorschau trägt als Tag die Werte,
    /// die das Speichern schreibt.
    /// </summary>
    public static class PreiskalkulationWAWI
    {
        /// <summary>Die Staffelpreise (tPreisDetail) der zuletzt berechneten Shop-Preise.</summary>
        public static List<cylatroPreisdetail> StaffelPreisDetails { get; } = new List<cylatroPreisdetail>();

        public static IEnumerable<ListViewItem> KalkulierePreisAusWawi(PreiskalkulationStaffelpreisModel staffelpreise)
        {
            // Cleared first because KalkuliereStaffelpreis only appends; otherwise tier records of
            // an earlier run would stay in the list.
            StaffelPreisDetails.Clear();
            var lZeilen = new List<ListViewItem>();
            string cWaehrung = GetWaehrung();
            // Without a default currency no row is built, and the caller gets an empty list after
            // the message.
            if (string.IsNullOrEmpty(cWaehrung))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(PreiskalkulationResources.ZielpreisWaehrung_KannNichtInDatenbankGefundenWerden, false);
                return lZeilen;
            }

            foreach (int kArtikel in GetArtikel())
            {
                // No offer price is passed here, so an Amazon base price is looked up by
                // GetPreisgrundlage.
                DBObjekt oZeile = KalkuliereArtikel(kArtikel, cWaehrung, null);
                // Articles that don't exist or have no base price are skipped, so the preview can
                // hold fewer rows than articles chosen.
                if (oZeile == null)
                {
                    continue;
                }

                ListViewItem lvi = VorschauZeile(oZeile);
                // Tier columns follow the fixed columns of VorschauZeile in the model's order; a
                // missing tier price gives an empty cell, which keeps later columns in place.
                foreach (PreiskalkulationStaffelpreisSelectorModel oStaffel in staffelpreise.StaffelpreisValues)
                {
                    lvi.SubItems.Add(KalkuliereStaffelpreis(kArtikel, oStaffel.Ab));
                }

                lZeilen.Add(lvi);
            }

            return lZeilen;
        }

        /// <summary>
        /// Berechnet den neuen Preis des Artikels; null, wenn es ihn nicht gibt oder er keine Preisgrundlage hat. Die Zeile
        /// hält, was Vorschau, Logbuch und Speichern lesen. <paramref name="fAngebotspreis"/> ist der Preis des Amazon-Angebots,
        /// für das gerechnet wird (sonst gilt das erste Angebot des Artikels).
        /// </summary>
        internal static DBObjekt KalkuliereArtikel(int kArtikel, string cWaehrung, double? fAngebotspreis)
        {
            DataRow oArtikel = DB.getSingleDataRow("SELECT kArtikel, cArtNr, cName, fVKNetto, fUVP, fEKNetto, fAmazonVK, fEbayPreis, kSteuerklasse FROM tArtikel WHERE kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            if (oArtikel == null)
            {
                return null;
            }

            // The tax class rate becomes a factor: a rate of 19 gives 1 + 19 / 100 = 1.19.
            double fSteuerfaktor = 1 + (double)new Steuer().gibSteuersatz((int)Zahl(oArtikel["kSteuerklasse"])) / 100;
            // A given offer price replaces the base only when the base is the Amazon price; for
            // every other base it is ignored.
            double? fPreisAlt = PreiskalkSettings.cPreisAlt == PreiskalkulationGUI.Amazon0PreisMode && fAngebotspreis != null
                ? fAngebotspreis
                : GetPreisgrundlage(PreiskalkSettings.cPreisAlt, oArtikel, fSteuerfaktor);
            if (fPreisAlt == null)
            {
                return null;
            }

            // Die Preisgrundlage wird erst in die Art (brutto/netto) des zu berechnenden Preises gebracht.
            double fGrundlage = fPreisAlt.Value;
            // The price is converted only when base and target differ in kind. For example, a net
            // base of 10.00 with factor 1.19 becomes 11.90 for a gross target, and a gross base of
            // 11.90 becomes 10.00 for a net target.
            if (IstBrutto(PreiskalkSettings.cPreisAlt) != IstBrutto(PreiskalkSettings.cPreisNeu))
            {
                fGrundlage = IstBrutto(PreiskalkSettings.cPreisNeu) ? fGrundlage * fSteuerfaktor : fGrundlage / fSteuerfaktor;
            }

            // Rounded to four places, half away from zero, before it is stored, shown and
            // compared.
            double fPreisNeu = Math.Round(PreiskalkSettings.KalkulierePreis(fGrundlage), 4, MidpointRounding.AwayFromZero);
            var oZeile = new DBObjekt();
            Setze(oZeile, "kArtikel", kArtikel);
            Setze(oZeile, "cArtNr", oArtikel["cArtNr"].ToString());
            Setze(oZeile, "cName", oArtikel["cName"].ToString());
            // The seller SKU is filled with the article number; the log writes it in place of
            // cArtNr in Amazon mode.
            Setze(oZeile, "cSellerSKU", oArtikel["cArtNr"].ToString());
            // The old price is stored as read, before the gross/net conversion above, and the
            // difference below uses this value.
            Setze(oZeile, "fPreisAltSave", fPreisAlt.Value);
            Setze(oZeile, "cPreisAltName", GetPreisAltName(PreiskalkSettings.cPreisAlt));
            Setze(oZeile, "fPreisNeu", fPreisNeu);
            Setze(oZeile, "cPreisNeuName", GetPreisNeuName(PreiskalkSettings.cPreisNeu));
            Setze(oZeile, "cPreisNeuWaehrung", cWaehrung);
            Setze(oZeile, "cDifferenz", Differenz(fPreisAlt.Value, fPreisNeu));
            Setze(oZeile, "fSteuerfaktor", fSteuerfaktor);
            return oZeile;
        }

        /// <summary>Die Zeile der Vorschau in der Reihenfolge ihrer Spalten; <paramref name="aVorNamen"/> stehen hinter der Artikelnummer.</summary>
        internal static ListViewItem VorschauZeile(DBObjekt oZeile, params string[] aVorNamen)
        {
            // The whole DBObjekt rides along as Tag, so later steps read the unformatted values
            // rather than the display text.
            var lvi = new ListViewItem(oZeile.get("cArtNr")) { Tag = oZeile };
            foreach (string cSpalte in aVorNamen)
            {
                lvi.SubItems.Add(cSpalte);
            }

            lvi.SubItems.Add(oZeile.get("cName"));
            lvi.SubItems.Add(oZeile.get("cPreisAltName"));
            // Parsed with the invariant culture, so the stored text must use a dot as its decimal
            // separator; it is shown with two decimals, so 11.9 appears as 11.90.
            lvi.SubItems.Add(double.Parse(oZeile.get("fPreisAltSave"), CultureInfo.InvariantCulture).ToString("0.00", CultureInfo.InvariantCulture));
            lvi.SubItems.Add(oZeile.get("cPreisNeuName"));
            lvi.SubItems.Add(double.Parse(oZeile.get("fPreisNeu"), CultureInfo.InvariantCulture).ToString("0.00", CultureInfo.InvariantCulture));
            lvi.SubItems.Add(oZeile.get("cDifferenz"));
            lvi.SubItems.Add(oZeile.get("cPreisNeuWaehrung"));
            return lvi;
        }

        /// <summary>Der Satz der Standardwährung (tWaehrung); leer, wenn es keine gibt.</summary>
        internal static string GetWaehrung()
        {
            // Ordering by nStandard descending puts the default currency first, and TOP 1 keeps
            // only that currency.
            return DB.getScalar("SELECT TOP 1 cISO FROM tWaehrung ORDER BY nStandard DESC");
        }

        /// <summary>Die Schlüssel der gewählten Artikel (<see cref="PreiskalkSettings.cArtikel"/>).</summary>
        internal static IEnumerable<int> GetArtikel()
        {
            // Keys may be separated by commas, semicolons or spaces, and entries that don't parse
            // or aren't positive are dropped before duplicates are removed: "5; 7,5 x" yields 5
            // and 7. The query is lazy and reads the setting each time it is enumerated.
            return (PreiskalkSettings.cArtikel ?? string.Empty)
                .Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => int.TryParse(c, out int kArtikel) ? kArtikel : 0)
                .Where(kArtikel => kArtikel > 0)
                .Distinct();
        }

        /// <summary>Preise mit der Endung _0 (und UVP, eBay und Amazon) sind brutto, die mit _1 netto.</summary>
        internal static bool IstBrutto(string cPreis)
        {
            // Null counts as not gross, and any other code not ending in _1 counts as gross.
            return cPreis != null && !cPreis.EndsWith("_1", StringComparison.Ordinal);
        }

        /// <summary>Der Wert der Preisgrundlage; null, wenn der Artikel keinen hat (etwa ohne Lieferanten oder Amazon-Angebot).</summary>
        private static double? GetPreisgrundlage(string cPreisAlt, DataRow oArtikel, double fSteuerfaktor)
        {
            // One parameter is built up front for the supplier query below.
            var kArtikel = new pelriTix("@kArtikel", oArtikel["kArtikel"]);
            switch (cPreisAlt)
            {
                case PreiskalkulationGUI.Wawi0PreisMode:
                    // Gross variants multiply the stored net value by the tax factor, while the
                    // Amazon, eBay and RRP fields are taken as stored.
                    return Zahl(oArtikel["fVKNetto"]) * fSteuerfaktor;
                case PreiskalkulationGUI.Wawi1PreisMode:
                    return Zahl(oArtikel["fVKNetto"]);
                case PreiskalkulationGUI.WawiAmazon0PreisMode:
                    return Zahl(oArtikel["fAmazonVK"]);
                case PreiskalkulationGUI.Ebay0PreisMode:
                    return Zahl(oArtikel["fEbayPreis"]);
                case PreiskalkulationGUI.UVP0PreisMode:
                    return Zahl(oArtikel["fUVP"]);
                case "EK_1":
                    return Zahl(oArtikel["fEKNetto"]);
                case "EK_0":
                    return Zahl(oArtikel["fEKNetto"]) * fSteuerfaktor;
                case "EK_Lief_1":
                case "EK_Lief_0":
                case "EK_Lief_Durch_1":
                case "EK_Lief_Durch_0":
                    // The Durch codes average over all suppliers and the others take the cheapest;
                    // the aggregate is always one of these two fixed words.
                    string cAggregat = cPreisAlt.StartsWith("EK_Lief_Durch", StringComparison.Ordinal) ? "AVG" : "MIN";
                    DataRow oLief = DB.getSingleDataRow("SELECT " + cAggregat + "(fEKNetto) AS fEKNetto FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel", kArtikel);
                    // An aggregate over no supplier rows yields NULL, which means no base price
                    // rather than a price of zero.
                    if (oLief == null || oLief["fEKNetto"] == DBNull.Value)
                    {
                        return null;
                    }

                    return IstBrutto(cPreisAlt) ? Zahl(oLief["fEKNetto"]) * fSteuerfaktor : Zahl(oLief["fEKNetto"]);
                case PreiskalkulationGUI.Amazon0PreisMode:
                    DataRow oAngebot = DB.getSingleDataRow("SELECT TOP 1 fPrice FROM pf_amazon_angebot_ext WHERE cSellerSKU = @cSellerSKU ORDER BY kAngebot",
                        new pelriTix("@cSellerSKU", oArtikel["cArtNr"]));
                    // Takes the offer with the lowest kAngebot whose seller SKU equals the article
                    // number.
                    return oAngebot == null ? (double?)null : Zahl(oAngebot["fPrice"]);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps the base code to the label shown in the preview and the log; an unknown code is
        /// shown as the code itself.
        /// </summary>
        private static string GetPreisAltName(string cPreisAlt)
        {
            switch (cPreisAlt)
            {
                case PreiskalkulationGUI.Wawi0PreisMode: return PreiskalkulationResources.Logbucheintrag_AlterPreisName_BruttoWawiVk;
                case PreiskalkulationGUI.Wawi1PreisMode: return PreiskalkulationResources.Logbucheintrag_AlterPreisName_NettoWawiVk;
                case PreiskalkulationGUI.WawiAmazon0PreisMode: return PreiskalkulationResources.LogbuchEintrag_AltPreisName_BruttoWawiAmazonVk;
                case PreiskalkulationGUI.Amazon0PreisMode: return PreiskalkulationResources.LogbuchEintrag_AltPreisName_BruttoAmazonVk;
                case PreiskalkulationGUI.Ebay0PreisMode: return PreiskalkulationResources.Logbucheintrag_AlterPreisName_EbayPreis;
                case PreiskalkulationGUI.UVP0PreisMode: return PreiskalkulationResources.Logbucheintrag_AlterPreisName_Uvp;
                case "EK_1": return PreiskalkulationResources.Logbucheintrag_AlterPreisName_EkNetto;
                case "EK_0": return PreiskalkulationResources.Logbucheintrag_AlterPreisName_EkBrutto;
                case "EK_Lief_1": return PreiskalkulationResources.Logbucheintrag_AlterPreisName_NettoGünstigsterEkAllerLieferanten;
                case "EK_Lief_0": return PreiskalkulationResources.Logbucheintrag_AlterPreisName_BruttoGuenstigsterEkAllerLieferanten;
                case "EK_Lief_Durch_1": return PreiskalkulationResources.Logbucheintrag_AlterPreisName_NettoDurchschnittlischerEkAllerLieferanten;
                case "EK_Lief_Durch_0": return PreiskalkulationResources.Logbucheintrag_AlterPreisNameBrutto_DurchschnittlicherEkAllerLieferanten;
                default: return cPreisAlt;
            }
        }

        /// <summary>
        /// Maps the target code to its label; every code not listed is labelled as a shop customer
        /// group price.
        /// </summary>
        private static string GetPreisNeuName(string cPreisNeu)
        {
            switch (cPreisNeu)
            {
                case PreiskalkulationGUI.Wawi0PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_BruttoWawiVk;
                case PreiskalkulationGUI.Wawi1PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_NettoWawiVk;
                case PreiskalkulationGUI.WawiAmazon0PreisMode: return PreiskalkulationResources.LogbuchEintrag_AltPreisName_BruttoAmazonVkImArtikel;
                case PreiskalkulationGUI.Amazon0PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisName_AmazonVk;
                case PreiskalkulationGUI.Ebay0PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_BruttoEbayVk;
                case PreiskalkulationGUI.UVP0PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_BruttoUvp;
                case PreiskalkulationGUI.Sonderpreis0PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_BruttoSonderpreis;
                case PreiskalkulationGUI.Sonderpreis1PreisMode: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_NettoSonderpreis;
                default: return PreiskalkulationResources.Logbucheintrag_NeuerPreisPreisName_ModusShopKundenGruppe;
            }
        }

        /// <summary>
        /// Der neue Staffelpreis ab der Menge: der Nettopreis ab dieser Menge des Shops, für den gerechnet wird
        /// (tPreis/tPreisDetail), durch die Preismodifikatoren; leer, wenn kein Shop-Preis berechnet wird oder es ihn nicht gibt.
        /// </summary>
        private static string KalkuliereStaffelpreis(int kArtikel, int nAb)
        {
            // An empty or "0" shop setting means no tier prices are computed, so every tier cell
            // stays empty.
            if (string.IsNullOrEmpty(PreiskalkSettings.cPreisNeuShop) || PreiskalkSettings.cPreisNeuShop == "0")
            {
                return string.Empty;
            }

            // Only the first detail that matches article, shop and the exact starting quantity is
            // used; a tier the article lacks gives an empty cell.
            DataRow oStaffel = DB.getSingleDataRow("SELECT TOP 1 tPreisDetail.kPreisDetail, tPreisDetail.kPreis, tPreisDetail.fNettoPreis FROM tPreisDetail JOIN tPreis ON tPreis.kPreis = tPreisDetail.kPreis"
                + " WHERE tPreis.kArtikel = @kArtikel AND tPreis.kShop = @kShop AND tPreisDetail.nAnzahlAb = @nAnzahlAb",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kShop", int.Parse(PreiskalkSettings.cPreisNeuShop)), new pelriTix("@nAnzahlAb", nAb));
            if (oStaffel == null)
            {
                return string.Empty;
            }

            var oDetail = new cylatroPreisdetail();
            oDetail.set("kPreisDetail", Convert.ToInt32(oStaffel["kPreisDetail"]));
            oDetail.kPreis = Convert.ToInt32(oStaffel["kPreis"]);
            oDetail.nAnzahlAb = nAb;
            // Tier prices are net and pass the check box setting as the second argument, so
            // smoothing follows PreiskalkSettings.WebShopStaffelPreise.
            oDetail.fNettoPreis = Math.Round(PreiskalkSettings.KalkulierePreis(Zahl(oStaffel["fNettoPreis"]), PreiskalkSettings.WebShopStaffelPreise), 4, MidpointRounding.AwayFromZero);
            StaffelPreisDetails.Add(oDetail);
            // The cell text and the collected record carry the same rounded value.
            return oDetail.fNettoPreis.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>Die Änderung mit Vorzeichen, wie das Logbuch sie zeigt ("+1.5", "-0.25").</summary>
        internal static string Differenz(double fPreisAlt, double fPreisNeu)
        {
            // Rounded to four places first so that floating-point noise doesn't show: 11.9 − 10
            // gives "+1.9". A difference of zero shows as "+0".
            double fDifferenz = Math.Round(fPreisNeu - fPreisAlt, 4, MidpointRounding.AwayFromZero);
            return (fDifferenz < 0 ? "-" : "+") + Math.Abs(fDifferenz).ToString(CultureInfo.InvariantCulture);
        }

        private static double Zahl(object oWert)
        {
            // Null and DBNull count as zero, so a missing field yields a base price of 0, not
            // null.
            return oWert == null || oWert == DBNull.Value ? 0 : Convert.ToDouble(oWert, CultureInfo.InvariantCulture);
        }

        private static void Setze(DBObjekt oZeile, string cName, object oWert)
        {
            // The column is declared before its value is set; strings become nvarchar and every
            // other value decimal.
            oZeile.Rows.Add(new DBSpalte(cName, oWert is string ? "nvarchar" : "decimal", 0, false, false, true));
            oZeile.set(cName, oWert);
        }
    }
}
