using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Ebay
{
    /// <summary>
    /// A compliance policy chosen for a listing or template (Ebay.tEbayItemProductCompliance, one row a policy).
    /// </summary>
    [Table("tEbayItemProductCompliance", Schema = "Ebay")]
    public class EbayItemProductComplianceEntity
    {
        [Column("kItem")]
        public int ItemId { get; set; }

        [Column("cProfileId")]
        public string ProfileId { get; set; }
    }
}
