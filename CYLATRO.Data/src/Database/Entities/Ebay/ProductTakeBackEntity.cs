using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Ebay
{
    /// <summary>
    /// A take-back policy of the eBay accounts (Ebay.tProductTakeBack); a listing names one by <see cref="ProfileId"/>.
    /// </summary>
    [Table("tProductTakeBack", Schema = "Ebay")]
    public class ProductTakeBackEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("cProfileId")]
        public string ProfileId { get; set; }

        [Column("cProfileName")]
        public string ProfileName { get; set; }
    }
}
