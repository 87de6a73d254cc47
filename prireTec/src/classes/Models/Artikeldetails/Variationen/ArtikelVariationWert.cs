using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Ein Wert einer Variation, wie <see cref="IArtikelVariationenRepository"/> ihn liest.
    /// </summary>
    public class ArtikelVariationWert : IArtikelVariationWert
    {
        public ArtikelVariationWert(int pk, IArtikelVariation parent, double aufpreisNetto, double gewichtDiff)
        {
            Pk = pk;
            Parent = parent;
            AufpreisNetto = aufpreisNetto;
            GewichtDiff = gewichtDiff;
        }

        public int Pk { get; }

        public IArtikelVariation Parent { get; }

        public IList<ArtikelVariationWertBezeichnung> Bezeichnungen { get; } = new List<ArtikelVariationWertBezeichnung>();

        public ArtikelVariationWertBezeichnung StandardBezeichnung => Bezeichnungen.FirstOrDefault() ?? new ArtikelVariationWertBezeichnung("");

        public double AufpreisNetto { get; }

        public double GewichtDiff { get; }

        /// <summary>Das Bild des Werts in der Wawi; null, wo es nicht gelesen wurde (der Artikel liest es mit seinen Variationen).</summary>
        public ArtikelVariationWertBild Image { get; set; }
    }
}
