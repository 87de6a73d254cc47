/*
 * Maps one tEigenschaftWertAufpreis row to typed properties; cylatroEigenschaftwert.Aufpreise
 * loads these rows for a value.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEigenschaftWertAufpreis: der Nettoaufpreis eines Variationswerts für eine Kundengruppe in einem Shop.
    /// </summary>
    public class cylatroEigenschaftwertaufpreis : cylatroObject
    {
        /// <summary>
        /// The key spans three columns, so the same value can carry a different net surcharge for
        /// each customer group and shop pair, and all three must be set to identify a row.
        /// </summary>
        public cylatroEigenschaftwertaufpreis()
            : base("tEigenschaftWertAufpreis", "kEigenschaftWert", "kKundenGruppe", "kShop")
        {
        }

        public int kEigenschaftWert
        {
            get { return getInt("kEigenschaftWert"); }
            set { set("kEigenschaftWert", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public double fAufpreisNetto
        {
            get { return getDouble("fAufpreisNetto"); }
            set { set("fAufpreisNetto", value); }
        }
    }
}
