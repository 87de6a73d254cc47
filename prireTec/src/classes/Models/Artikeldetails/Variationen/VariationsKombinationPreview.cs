using System;
using System.Collections.Generic;
using prireTec.Collections;
using prireTec.classes.Models.Bilder;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Die Vorschau einer Variationskombination; Netto- und Bruttopreis folgen einander mit dem Steuersatz.
    /// </summary>
    public class VariationsKombinationPreview : IVariationsKombinationPreview
    {
        private readonly List<IArtikelVariationWert> _werte = new List<IArtikelVariationWert>();
        private readonly decimal _steuersatz;

        /// <param name="pk">Der Kindartikel; 0 bei einer neuen Kombination.</param>
        /// <param name="eigenschaftKombiPk">Die Kombination der Werte; 0 bei einer neuen.</param>
        /// <param name="steuersatz">Der Steuersatz in Prozent, mit dem der Bruttopreis gerechnet wird.</param>
        /// <param name="lagerbestand">Der Bestand des Kindartikels.</param>
        public VariationsKombinationPreview(int pk, int eigenschaftKombiPk, decimal steuersatz, double lagerbestand)
        {
            Pk = pk;
            EigenschaftKombiPk = eigenschaftKombiPk;
            _steuersatz = steuersatz;
            Lagerbestand = lagerbestand;
        }

        public int Pk { get; }

        public bool IsNew => Pk <= 0;

        public bool IsDirty { get; set; }

        public string Artikelnummer { get; set; }

        public string Name { get; set; }

        public string EAN { get; set; }

        public double VkNetto { get; set; }

        public double VkPreis
        {
            get { return Math.Round(VkNetto * (1 + (double)_steuersatz / 100), 2); }
            set { VkNetto = value / (1 + (double)_steuersatz / 100); }
        }

        public double ArtikelGewicht { get; set; }

        public double Lagerbestand { get; }

        public int EigenschaftKombiPk { get; }

        public IEnumerable<IArtikelVariationWert> Werte => _werte;

        public void AddWerte(IEnumerable<IArtikelVariationWert> werte)
        {
            _werte.AddRange(werte);
        }

        public bool VarKombiCompleteLoaded { get; set; }

        public IList<IArtikelbild> Bilder { get; } = new SimpleDeltaBindingList<IArtikelbild>();

        public bool IsDraderioArtikel { get; set; }

        public VariationsKombinationPreviewUpdateOptions UpdateOptions { get; set; }
    }
}
