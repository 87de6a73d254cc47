/*
 * Row shape that pairs an article key and article number with a decimal minimum stock value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst
{
    public class ArtikelMindestbestandEntity
    {
        [Column("kArtikel")]
        public int kArtikel { get; set; }


        [Column("cArtNr")]
        public string cArtNr { get; set; }


        /// <summary>
        /// The Column attribute names nMidestbestand as the column, which is spelled differently
        /// from the property.
        /// </summary>
        [Column("nMidestbestand")]
        public decimal nMindestbestand { get; set; }


    }
}
