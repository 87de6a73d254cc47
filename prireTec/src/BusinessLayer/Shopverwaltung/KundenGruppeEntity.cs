using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.BusinessLayer.Shopverwaltung
{
    /// <summary>
    /// A customer group (dbo.tKundenGruppe) as one shop offers it (dbo.tShopKundenGruppe): the new customers list's
    /// choice of group; the shop's standard group is taken where a customer names none.
    /// </summary>
    public class KundenGruppeEntity
    {
        [Column("kKundenGruppe")]
        public int KundenGruppeId { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        [Column("kShop")]
        public int ShopId { get; set; }

        [Column("nStandard")]
        public bool Standard { get; set; }

        /// <summary>The group's name, as the list's group column and its choice box show it.</summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
