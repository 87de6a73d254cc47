using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// An incoming (supplier) invoice (dbo.tEingangsrechnung): the numbers and date that an outgoing payment's receipt shows.
    /// </summary>
    [Table("tEingangsrechnung", Schema = "dbo")]
    public class EingangsrechnungEntity
    {
        [Key]
        [Column("kEingangsrechnung")]
        public int Id { get; set; }

        [Column("cFremdbelegnummer")]
        public string Fremdbelegnummer { get; set; }

        [Column("cEigeneRechnungsnummer")]
        public string EigeneRechnungsnummer { get; set; }

        [Column("dBelegdatum")]
        public DateTime Belegdatum { get; set; }
    }
}
