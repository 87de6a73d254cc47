/*
 * Builds the preview rows for new Amazon offer prices. It reads the target currency first and
 * stops with a message if there is none. For each article from PreiskalkulationWAWI.GetArtikel, it
 * loads the matching Amazon offers and lets KalkuliereArtikel compute a row from each offer's
 * stored price. It then adds the offer's SKU, account and marketplace keys and turns the row into
 * a ListViewItem via VorschauZeile, while Schluessel converts the account and marketplace settings
 * into query filter parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// <para>Beschreibung:</para>
    ///
    /// Die Preiskalkulation der Amazon-Angebote (Modus Amazon): jedes Angebot (pf_amazon_angebot_ext) der gewählten Artikel,
    /// eingeschränkt auf Account und Marktplatz des zu berechnenden Preises, bekommt den neuen Preis, den
    /// <see cref="PreiskalkulationWAWI.KalkuliereArtikel"/> aus der Preisgrundlage rechnet.
    /// </summary>
    public static class PreiskalkulationAmazon
    {
        public static IEnumerable<ListViewItem> Kalkuliere()
        {
            var lZeilen = new List<ListViewItem>();
            string cWaehrung = PreiskalkulationWAWI.GetWaehrung();
            if (string.IsNullOrEmpty(cWaehrung))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(PreiskalkulationResources.ZielpreisWaehrung_KannNichtInDatenbankGefundenWerden, false);
                return lZeilen;
            }

            foreach (int kArtikel in PreiskalkulationWAWI.GetArtikel())
            {
                // Offers are tied to the article by seller SKU equal to the article number. The
                // LEFT JOINs keep offers whose account or marketplace has no name row, and those
                // names then appear as empty text in the preview. A DBNull parameter switches its
                // filter off.
                DataTable oAngebote = DB.getDataRows("SELECT pf_amazon_angebot_ext.cSellerSKU, pf_amazon_angebot_ext.kUser, pf_amazon_angebot_ext.nPlattform, pf_amazon_angebot_ext.fPrice, pf_user.cName AS cAccount, tPlattform.cName AS cMarktplatz"
                    + " FROM pf_amazon_angebot_ext JOIN tArtikel ON tArtikel.cArtNr = pf_amazon_angebot_ext.cSellerSKU"
                    + " LEFT JOIN pf_user ON pf_user.kUser = pf_amazon_angebot_ext.kUser LEFT JOIN tPlattform ON tPlattform.nPlattform = pf_amazon_angebot_ext.nPlattform"
                    + " WHERE tArtikel.kArtikel = @kArtikel AND (@kUser IS NULL OR pf_amazon_angebot_ext.kUser = @kUser) AND (@nPlattform IS NULL OR pf_amazon_angebot_ext.nPlattform = @nPlattform)",
                    new pelriTix("@kArtikel", kArtikel),
                    new pelriTix("@kUser", Schluessel(PreiskalkSettings.cPreisNeuAmazonAccount)),
                    new pelriTix("@nPlattform", Schluessel(PreiskalkSettings.cPreisNeuAmazonMarktplatz)));
                foreach (DataRow oAngebot in oAngebote.Rows)
                {
                    // An offer without fPrice is calculated from 0 rather than skipped.
                    DBObjekt oZeile = PreiskalkulationWAWI.KalkuliereArtikel(kArtikel, cWaehrung, System.Convert.ToDouble(oAngebot["fPrice"] == System.DBNull.Value ? 0 : oAngebot["fPrice"], CultureInfo.InvariantCulture));
                    // A null result drops only this offer, and the loop continues with the next
                    // one.
                    if (oZeile == null)
                    {
                        continue;
                    }

                    oZeile.set("cSellerSKU", oAngebot["cSellerSKU"].ToString());
                    // Unlike cSellerSKU, kUser and nPlattform get an int DBSpalte added to the row
                    // before their value is set.
                    oZeile.Rows.Add(new DBSpalte("kUser", "int", 4, false, false, true));
                    oZeile.set("kUser", oAngebot["kUser"]);
                    oZeile.Rows.Add(new DBSpalte("nPlattform", "int", 4, false, false, true));
                    oZeile.set("nPlattform", oAngebot["nPlattform"]);
                    lZeilen.Add(PreiskalkulationWAWI.VorschauZeile(oZeile, oAngebot["cAccount"].ToString(), oAngebot["cMarktplatz"].ToString()));
                }
            }

            return lZeilen;
        }

        /// <summary>Der Schlüssel aus der Auswahl; null (alle) ohne Auswahl oder für "alle" (-1).</summary>
        private static object Schluessel(string cWert)
        {
            // For example, "7" gives 7, while "", "abc", "0" and "-1" give DBNull, so the query
            // then matches every account or marketplace.
            return int.TryParse(cWert, out int nWert) && nWert > 0 ? (object)nWert : System.DBNull.Value;
        }
    }
}
