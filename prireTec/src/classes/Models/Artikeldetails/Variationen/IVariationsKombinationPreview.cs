using System.Collections.Generic;
using prireTec.classes.Models.Bilder;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Die Vorschau einer Variationskombination: ein Kindartikel, den es schon gibt oder der angelegt wird, mit Nummer,
    /// Name, EAN, Preisen, Gewicht, Bestand, Werten und Bildern.
    /// </summary>
    public interface IVariationsKombinationPreview
    {
        /// <summary>Schlüssel des Kindartikels (tArtikel.kArtikel); 0 bei einer neuen Kombination.</summary>
        int Pk { get; }

        /// <summary>Wahr, solange der Kindartikel nicht angelegt ist.</summary>
        bool IsNew { get; }

        /// <summary>Wahr, wenn ein Wert der Vorschau von Hand geändert wurde.</summary>
        bool IsDirty { get; set; }

        string Artikelnummer { get; set; }

        string Name { get; set; }

        string EAN { get; set; }

        /// <summary>Verkaufspreis netto; setzt den Bruttopreis mit.</summary>
        double VkNetto { get; set; }

        /// <summary>Verkaufspreis brutto (mit dem Steuersatz des Vaterartikels); setzt den Nettopreis mit.</summary>
        double VkPreis { get; set; }

        double ArtikelGewicht { get; set; }

        double Lagerbestand { get; }

        /// <summary>Schlüssel der Kombination der Werte (tArtikel.kEigenschaftKombi).</summary>
        int EigenschaftKombiPk { get; }

        /// <summary>Die Werte der Kombination, je Variation einer.</summary>
        IEnumerable<IArtikelVariationWert> Werte { get; }

        void AddWerte(IEnumerable<IArtikelVariationWert> werte);

        /// <summary>Wahr, wenn die Werte und Bilder des Kindartikels geladen sind.</summary>
        bool VarKombiCompleteLoaded { get; set; }

        IList<IArtikelbild> Bilder { get; }

        bool IsDraderioArtikel { get; }

        VariationsKombinationPreviewUpdateOptions UpdateOptions { get; set; }
    }
}
