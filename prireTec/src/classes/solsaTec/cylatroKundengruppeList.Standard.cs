using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroKundengruppeList
    {
        /// <summary>Die Kundengruppen, die Standard sind oder nicht.</summary>
        public static IEnumerable<cylatroKundengruppe> FindByStandard(bool bStandard)
        {
            return FindAll().Where(oGruppe => oGruppe.IstStandard == bStandard).ToList();
        }
    }
}
