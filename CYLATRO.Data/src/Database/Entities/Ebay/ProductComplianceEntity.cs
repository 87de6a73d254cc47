using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Ebay
{
    /// <summary>
    /// A product compliance policy of the eBay accounts (Ebay.tProductCompliance), offered as a check box in the item form.
    /// </summary>
    [Table("tProductCompliance", Schema = "Ebay")]
    public class ProductComplianceEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("cProfileId")]
        public string ProfileId { get; set; }

        [Column("cProfileName")]
        public string ProfileName { get; set; }
    }
}
