using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Dbo
{
    /// <summary>
    /// The stock of an article as a shop's channel last reported it with an order (dbo.tLagerbestandShop; in no file, written
    /// from the SCX order creation that reads and writes it: the table and its columns are chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql).
    /// </summary>
    [Table("tLagerbestandShop", Schema = "dbo")]
    public class LagerbestandShopEntity
    {
        [Key]
        [Column("kLagerbestandShop")]
        public int LagerbestandShopId { get; set; }

        [Column("kShop")]
        public int ShopId { get; set; }

        [Column("cArtNr")]
        public string ArtNr { get; set; }

        [Column("fAnzahl")]
        public decimal Anzahl { get; set; }

        /// <summary>When the channel reported the stock (UTC); an older report does not overwrite it.</summary>
        [Column("dBestandsdatum")]
        public DateTime Bestandsdatum { get; set; }
    }
}
