using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A credit note (dbo.tgutschrift): its number, date and the invoice it corrects, if any.
    /// </summary>
    [Table("tgutschrift", Schema = "dbo")]
    public class GutschriftEntity
    {
        [Key]
        [Column("kGutschrift")]
        public int Id { get; set; }

        [Column("kRechnung")]
        public int? RechnungId { get; set; }

        [Column("cGutschriftNr")]
        public string GutschriftNr { get; set; }

        [Column("dErstellt")]
        public DateTime Erstellt { get; set; }
    }
}
