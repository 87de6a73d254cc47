/*
 * Maps one row of tCustomerQueryOverviewRecht onto typed properties, so one overview can be
 * released to several user groups, one row per group.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tCustomerQueryOverviewRecht: eine Rechtegruppe, der eine eigene Übersicht freigegeben ist.
    /// </summary>
    public class cylatroCustomerqueryoverviewrecht : cylatroObject
    {
        /// <summary>
        /// Both key columns go to the base together, so a row is identified by the pair and not by
        /// either column alone.
        /// </summary>
        public cylatroCustomerqueryoverviewrecht()
            : base("tCustomerQueryOverviewRecht", "kCustomerQueryOverview", "kRechtBenutzerGruppe")
        {
        }

        public int kCustomerQueryOverview
        {
            get { return getInt("kCustomerQueryOverview"); }
            set { set("kCustomerQueryOverview", value); }
        }

        public int kRechtBenutzerGruppe
        {
            get { return getInt("kRechtBenutzerGruppe"); }
            set { set("kRechtBenutzerGruppe", value); }
        }
    }
}
