using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;
using prireTec.classes.Models.Bilder;
using prireTec.Collections;
using prireTec.classes.Models.Shop;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// Baut die Vorschauen und die Kindartikel der Variationskombinationen eines Vaterartikels: Nummer, Name, Preis und
    /// Gewicht aus dem Vater und den Werten der Kombination, auf Wunsch mit den Bildern des Vaters.
    /// </summary>
    internal class VariationsKombinationenBuilder
    {
        /// <summary>
        /// Wie die Artikelnummer eines Kindartikels gebildet wird.
        /// </summary>
        internal enum ArtikelNummerErstellungsTyp
        {
            /// <summary>Nummer des Vaters, "-" und eine fortlaufende Nummer mit der eingestellten Stellenzahl.</summary>
            Fortlaufend,

            /// <summary>Nummer des Vaters und, je mit "-", die Namen der Werte.</summary>
            Variationswerte,
        }

        /// <summary>
        /// Was mit den Bildern der Kindartikel geschieht.
        /// </summary>
        internal class BilderOptions
        {
            internal BilderOptions(bool bilderVomVaterVererben, bool variationsBildAlsHauptBild)
            {
                BilderVomVaterVererben = bilderVomVaterVererben;
                VariationsBildAlsHauptBild = variationsBildAlsHauptBild;
            }

            internal bool BilderVomVaterVererben { get; }

            internal bool VariationsBildAlsHauptBild { get; }
        }

        private readonly IArtikel _vater;
        private readonly IList<IShopKundenGruppe> _kundenGruppen;
        private readonly IShopRepository _shopRepository;
        private readonly HashSet<string> _usedArticleNumbers;

        /// <param name="usedArticleNumbers">Nummern, die andere Kindartikel schon tragen; eine gebildete Nummer, die dort
        /// steht, bekommt ein "-" und die nächste freie Zahl angehängt.</param>
        internal VariationsKombinationenBuilder(IArtikel vater, IList<IShopKundenGruppe> kundenGruppen, IShopRepository shopRepository, IEnumerable<string> usedArticleNumbers)
        {
            _vater = vater;
            _kundenGruppen = kundenGruppen;
            _shopRepository = shopRepository;
            _usedArticleNumbers = new HashSet<string>(usedArticleNumbers);
        }

        /// <summary>
        /// Die Vorschau eines neuen Kindartikels zu den Werten.
        /// </summary>
        internal IVariationsKombinationPreview BuildPreview(IList<IArtikelVariationWert> werte, VariationsKombinationPreviewArtikelNummerConfiguration configuration, BilderOptions bilderOptions, Steuer tax)
        {
            var preview = new VariationsKombinationPreview(0, 0, tax.gibSteuersatz(_vater.SteuerKlasse ?? 0), 0);
            preview.AddWerte(werte);
            preview.VarKombiCompleteLoaded = true;
            SetzeWerteVomVater(preview, werte, configuration.FortlaufendeNummer, configuration.ArtikelNameSuffixLength, configuration.ArtikelNummerErstellungsTyp);
            if (bilderOptions.BilderVomVaterVererben)
                ((SimpleDeltaBindingList<IArtikelbild>)preview.Bilder).AddRange(_vater.Bilder);
            return preview;
        }

        /// <summary>
        /// Bildet Nummer, Name, Preis und Gewicht der Vorschau neu aus dem Vater und ihren Werten.
        /// </summary>
        internal void UpdatePreview(IVariationsKombinationPreview preview, IList<IArtikelVariationWert> werte, int fortlaufendeNummer, int artikelNameSuffixLength, ArtikelNummerErstellungsTyp artikelNummerErstellungsTyp, BilderOptions bilderOptions)
        {
            SetzeWerteVomVater(preview, werte, fortlaufendeNummer, artikelNameSuffixLength, artikelNummerErstellungsTyp);
            preview.IsDirty = true;
        }

        /// <summary>
        /// Der neue Kindartikel der Vorschau: speichert die Kombination der Werte (tEigenschaftKombiWert unter einem neuen
        /// Schlüssel) und gibt den Artikel zurück, den sein Save als Kind des Vaters anlegt.
        /// </summary>
        internal IArtikel Build(IVariationsKombinationPreview preview, IList<IArtikelVariationWert> werte)
        {
            int kEigenschaftKombi = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", new object[] { "tEigenschaftKombi" }));
            foreach (IArtikelVariationWert wert in werte)
            {
                DB.executeCommandSQL("INSERT INTO dbo.tEigenschaftKombiWert (kEigenschaftKombi, kEigenschaft, kEigenschaftWert) VALUES (@kEigenschaftKombi, @kEigenschaft, @kEigenschaftWert)",
                    new pelriTix("@kEigenschaftKombi", kEigenschaftKombi), new pelriTix("@kEigenschaft", wert.Parent.Pk), new pelriTix("@kEigenschaftWert", wert.Pk));
            }
            Artikel kind = Artikel.NeuesKind(_vater.kArtikel, kEigenschaftKombi);
            foreach (IArtikelbild bild in preview.Bilder)
                kind.Bilder.Add(bild);
            Uebernehmen(preview, kind);
            return kind;
        }

        /// <summary>
        /// Übernimmt Nummer, Name, EAN, Preis und Gewicht der Vorschau in den vorhandenen Kindartikel, wenn sie geändert wurde.
        /// </summary>
        internal void Update(IVariationsKombinationPreview preview, IArtikel child, IList<IArtikelVariationWert> werte)
        {
            if (preview.IsDirty)
                Uebernehmen(preview, child);
        }

        private static void Uebernehmen(IVariationsKombinationPreview preview, IArtikel artikel)
        {
            artikel.Artikelnummer = preview.Artikelnummer;
            artikel.Name = preview.Name;
            artikel.VkNetto = preview.VkNetto;
            artikel.ArtikelGewicht = preview.ArtikelGewicht;
            if (artikel is Artikel oArtikel)
                oArtikel.Barcode = preview.EAN ?? "";
        }

        private void SetzeWerteVomVater(IVariationsKombinationPreview preview, IList<IArtikelVariationWert> werte, int fortlaufendeNummer, int stellen, ArtikelNummerErstellungsTyp typ)
        {
            List<string> namen = werte.Select(wert => wert.Bezeichnungen.Select(b => b.Bezeichnung).FirstOrDefault() ?? "").ToList();
            string nummer = typ == ArtikelNummerErstellungsTyp.Variationswerte
                ? string.Join("-", new[] { _vater.Artikelnummer }.Concat(namen))
                : _vater.Artikelnummer + "-" + fortlaufendeNummer.ToString().PadLeft(stellen, '0');
            string frei = nummer;
            for (int i = 1; _usedArticleNumbers.Contains(frei); i++)
                frei = nummer + "-" + i;
            _usedArticleNumbers.Add(frei);
            preview.Artikelnummer = frei;
            preview.Name = string.Join(" ", new[] { _vater.Name }.Concat(namen).Where(teil => !string.IsNullOrEmpty(teil)));
            preview.VkNetto = _vater.VkNetto + werte.Sum(wert => wert.AufpreisNetto);
            preview.ArtikelGewicht = _vater.ArtikelGewicht + werte.Sum(wert => wert.GewichtDiff);
        }
    }
}
