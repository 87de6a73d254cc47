using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Dbo
{
    /// <summary>
    /// A shop (dbo.tShop) as the marketplace window's shop lists choose it: key (<see cref="Id"/>, the name the first
    /// commit's other users of this entity read) and name.
    /// </summary>
    [Table("tShop", Schema = "dbo")]
    public class ShopEntity
    {
        [Key]
        [Column("kShop")]
        public int Id { get; set; }

        [Column("cName")]
        public string Name { get; set; }
    }
}
