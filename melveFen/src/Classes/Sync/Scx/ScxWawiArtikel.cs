/*
 * Maps an article row to properties through Column attributes that name its database columns,
 * including purchase price and parent or bill-of-materials flags.
 */
namespace melveFen.Classes.Sync.Scx
{
    using System.ComponentModel.DataAnnotations.Schema;

    internal class ScxWawiArtikel
    {
        [Column("kArtikel")]
        public int ArtikelId { get; set; }

        [Column("nIstVariationsKombiVater")]
        public bool IstVariationsKombiVater { get; set; }

        [Column("cArtNr")]
        public string ArtNr { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        [Column("fEKNetto")]
        public decimal EkNetto { get; set; }

        [Column("nIstStueckliste")]
        public bool IstStueckliste { get; set; }

        /// <summary>
        /// Beschreibung carries no Column attribute, so it has no column mapping in this class.
        /// </summary>
        public ScxWawiArtikelBeschreibung Beschreibung { get; set; }
    }
}
