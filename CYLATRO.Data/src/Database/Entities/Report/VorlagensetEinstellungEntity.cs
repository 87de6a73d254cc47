/*
 * Maps each column of Report.tVorlagensetEinstellung to a property through its Column attribute,
 * under the table and schema its Table attribute names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Report
{
    /// <summary>
    /// The printers of a template set for one user on one computer (Report.tVorlagensetEinstellung).
    /// </summary>
    [Table("tVorlagensetEinstellung", Schema = "Report")]
    public class VorlagensetEinstellungEntity
    {
        /// <summary>
        /// The key column, so rows are told apart by kVorlagensetEinstellung alone.
        /// </summary>
        [Key]
        [Column("kVorlagensetEinstellung")]
        public int Id { get; set; }

        /// <summary>
        /// The same column that VorlagensetEntity keys its set by, so it points at one set.
        /// </summary>
        [Column("kVorlagenset")]
        public int VorlagensetId { get; set; }

        [Column("kBenutzer")]
        public int BenutzerId { get; set; }

        [Column("cRechnername")]
        public string Rechnername { get; set; }

        [Column("cDruckername1")]
        public string Druckername1 { get; set; }

        [Column("nKopien1")]
        public int Kopien1 { get; set; }

        /// <summary>
        /// The second printer; it has its own copy count beside the first.
        /// </summary>
        [Column("cDruckername2")]
        public string Druckername2 { get; set; }

        [Column("nKopien2")]
        public int Kopien2 { get; set; }

        [Column("cFaxname")]
        public string Faxname { get; set; }
    }
}
