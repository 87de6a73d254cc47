using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A payment matching module as it is set up (dbo.tZahlungsabgleichModul): its type's id and its settings, stored
    /// obfuscated.
    /// </summary>
    [Table("tZahlungsabgleichModul", Schema = "dbo")]
    public class ZahlungsabgleichModulEntity
    {
        [Key]
        [Column("kZahlungsabgleichModul")]
        public int Id { get; set; }

        [Column("cModulID")]
        public string ModulID { get; set; }

        [Column("cEinstellungen")]
        public string Einstellungen { get; set; }
    }
}
