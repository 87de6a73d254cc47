using System.Data;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.ControllerClasses.DbObjectController
{
    /// <summary>
    /// Works on one article's configurator groups: assigns them to other articles, or gives other articles copies of
    /// them.
    /// </summary>
    public class ArtikelCtrl
    {
        private readonly jallaZa _oArtikel;

        public ArtikelCtrl(jallaZa oArtikel)
        {
            _oArtikel = oArtikel;
        }

        /// <summary>
        /// Opens the article details of the active article with the number, else of the one the Amazon account's SKU mapping
        /// (pf_amazon_angebot_mapping) gives the number, as the Amazon order take-over finds a position's article; false when
        /// there is none.
        /// </summary>
        public static bool TryOpenByArtikelnummer(string cArtNr, int kUser)
        {
            string cArtikel = DB.getScalar(
                "SELECT TOP 1 tArtikel.kArtikel FROM tArtikel LEFT JOIN pf_amazon_angebot_mapping ON pf_amazon_angebot_mapping.kArtikel = tArtikel.kArtikel"
                + " AND pf_amazon_angebot_mapping.kUser = @kUser"
                + " WHERE (tArtikel.cArtNr = @cArtNr OR pf_amazon_angebot_mapping.cSellerSKU = @cArtNr) AND tArtikel.cAktiv = 'Y'"
                + " ORDER BY CASE WHEN tArtikel.cArtNr = @cArtNr THEN 0 ELSE 1 END",
                new pelriTix("@cArtNr", cArtNr ?? string.Empty), new pelriTix("@kUser", kUser));
            if (string.IsNullOrEmpty(cArtikel))
            {
                return false;
            }

            ArtikelDetails.ArtikelDetailsController.Edit(int.Parse(cArtikel));
            return true;
        }

        /// <summary>
        /// Assigns the article's groups to <paramref name="oZiel"/> too, after the groups it has, in their order; a group
        /// it has already stays where it is. The target is marked for its shops.
        /// </summary>
        public void kopiereKonfiggruppen(jallaZa oZiel)
        {
            foreach (dbKonfiggruppe oGruppe in _oArtikel.Konfigurationsgruppen)
            {
                Zuordnen(oZiel.kArtikel, oGruppe.getInt("kKonfiggruppe"));
            }

            new dbArtikelshop().updateAll(oZiel.kArtikel);
        }

        /// <summary>
        /// Gives <paramref name="oZiel"/> a copy of each of the article's groups, in their order: the group with its
        /// names, its shops and its components with their prices and names. The target is marked for its shops.
        /// </summary>
        public void dupliziereKonfiggruppen(jallaZa oZiel)
        {
            foreach (dbKonfiggruppe oGruppe in _oArtikel.Konfigurationsgruppen)
            {
                int kGruppeAlt = oGruppe.getInt("kKonfiggruppe");
                int kGruppeNeu = 0;
                foreach (DataRow oZeile in Zeilen("tKonfiggruppe", "kKonfiggruppe", kGruppeAlt))
                {
                    kGruppeNeu = Einfuegen("tKonfiggruppe", oZeile, "kKonfiggruppe", null, 0);
                }

                KopiereZeilen("tKonfiggruppeSprache", "kKonfiggruppe", kGruppeAlt, kGruppeNeu);
                KopiereZeilen("tKonfiggruppeShop", "kKonfiggruppe", kGruppeAlt, kGruppeNeu);
                foreach (DataRow oKomponente in Zeilen("tKonfigitem", "kKonfiggruppe", kGruppeAlt))
                {
                    int kKomponenteNeu = Einfuegen("tKonfigitem", oKomponente, "kKonfigitem", "kKonfiggruppe", kGruppeNeu);
                    KopiereZeilen("tKonfigitempreis", "kKonfigitem", (int)oKomponente["kKonfigitem"], kKomponenteNeu);
                    KopiereZeilen("tKonfigitemsprache", "kKonfigitem", (int)oKomponente["kKonfigitem"], kKomponenteNeu);
                }

                Zuordnen(oZiel.kArtikel, kGruppeNeu);
            }

            new dbArtikelshop().updateAll(oZiel.kArtikel);
        }

        private static void Zuordnen(int kArtikel, int kKonfiggruppe)
        {
            DB.executeCommandSQL("INSERT INTO tArtikelKonfiggruppe (kArtikel, kKonfiggruppe, nSort) " +
                "SELECT @kArtikel, @kKonfiggruppe, (SELECT ISNULL(MAX(nSort), 0) + 1 FROM tArtikelKonfiggruppe WHERE kArtikel = @kArtikel) " +
                "WHERE NOT EXISTS (SELECT 1 FROM tArtikelKonfiggruppe WHERE kArtikel = @kArtikel AND kKonfiggruppe = @kKonfiggruppe)",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kKonfiggruppe", kKonfiggruppe));
        }

        private static DataRowCollection Zeilen(string cTabelle, string cSpalte, int kWert)
        {
            return DB.getDataRows("SELECT * FROM " + cTabelle + " WHERE " + cSpalte + " = @kWert", new pelriTix("@kWert", kWert)).Rows;
        }

        /// <summary>Copies the rows of the table that belong to <paramref name="kAlt"/> over to <paramref name="kNeu"/>.</summary>
        private static void KopiereZeilen(string cTabelle, string cBezug, int kAlt, int kNeu)
        {
            foreach (DataRow oZeile in Zeilen(cTabelle, cBezug, kAlt))
            {
                Einfuegen(cTabelle, oZeile, null, cBezug, kNeu);
            }
        }

        /// <summary>
        /// Writes a copy of the row, <paramref name="cBezug"/> set to <paramref name="kBezug"/>; where the table has a key
        /// that the server gives (<paramref name="cIdentity"/>), the copy's new key is returned, else 0.
        /// </summary>
        private static int Einfuegen(string cTabelle, DataRow oZeile, string cIdentity, string cBezug, int kBezug)
        {
            var lSpalten = oZeile.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != cIdentity).ToList();
            string cSQL = "INSERT INTO " + cTabelle + " (" + string.Join(", ", lSpalten.Select(c => "[" + c.ColumnName + "]")) + ")"
                + (cIdentity != null ? " OUTPUT INSERTED.[" + cIdentity + "]" : "")
                + " VALUES (" + string.Join(", ", lSpalten.Select((c, i) => "@p" + i)) + ")";
            pelriTix[] aParameter = lSpalten.Select((c, i) => new pelriTix("@p" + i, c.ColumnName == cBezug ? kBezug : oZeile[c])).ToArray();
            if (cIdentity == null)
            {
                DB.executeCommandSQL(cSQL, aParameter);
                return 0;
            }

            return int.Parse(DB.getScalar(cSQL, aParameter));
        }
    }
}
