using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Ein Wert einer Variation (teigenschaftwert) mit seinen Namen, seinem Aufpreis und seinem Mehrgewicht.
    /// </summary>
    public interface IArtikelVariationWert
    {
        /// <summary>Schlüssel des Werts (teigenschaftwert.kEigenschaftWert).</summary>
        int Pk { get; }

        /// <summary>Die Variation, zu der der Wert gehört.</summary>
        IArtikelVariation Parent { get; }

        /// <summary>Die Namen des Werts (tEigenschaftWertSprache.cName der Standardsprache).</summary>
        IList<ArtikelVariationWertBezeichnung> Bezeichnungen { get; }

        /// <summary>Der Name des Werts in der Standardsprache (leer, wo er keinen hat).</summary>
        ArtikelVariationWertBezeichnung StandardBezeichnung { get; }

        /// <summary>Aufpreis netto (teigenschaftwert.fAufpreisNetto).</summary>
        double AufpreisNetto { get; }

        /// <summary>Mehrgewicht (teigenschaftwert.fGewichtDiff).</summary>
        double GewichtDiff { get; }

        /// <summary>Das Bild des Werts in der Wawi (tEigenschaftWertPict); null, wo es nicht gelesen wurde.</summary>
        ArtikelVariationWertBild Image { get; }
    }
}
