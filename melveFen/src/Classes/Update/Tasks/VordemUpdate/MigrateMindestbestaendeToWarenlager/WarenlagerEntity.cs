/*
 * Maps the tWarenlager columns the migration controller reads: key, name, description,
 * storage-place flag, source warehouse and fulfillment mode. Each property is bound by a Column
 * attribute to the column of the same name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
    [Table("tWarenlager", Schema="dbo")]
    class WarenlagerEntity
    {
        [Column("kWarenlager")]
        public int kWarenlager { get; set; }
        
        [Column("cName")]
        public string cName { get; set; }
        
        [Column("cBeschreibung")]
        public string cBeschreibung { get; set; }
        
        [Column("nLagerPlatzVerwaltung")]
        public int nLagerPlatzVerwaltung { get; set; }
        
        /// <summary>
        /// A value of zero or below counts as having no source warehouse in the controller's
        /// filter.
        /// </summary>
        [Column("kQuellLager")]
        public int kQuellLager { get; set; }
        
        [Column("nFulfillment")]
        public int nFulfillment { get; set; }
    }
}
