/*
 * Maps one tEigenschaftWertSichtbarkeit row to typed properties;
 * cylatroEigenschaftwert.Sichtbarkeiten loads these rows for a value.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEigenschaftWertSichtbarkeit: eine Kundengruppe, die den Variationswert im Shop nicht sieht.
    /// </summary>
    public class cylatroEigenschaftwertsichtbarkeit : cylatroObject
    {
        /// <summary>
        /// The class exposes only its three key columns, so the existence of a row for a value,
        /// customer group and shop is the whole record.
        /// </summary>
        public cylatroEigenschaftwertsichtbarkeit()
            : base("tEigenschaftWertSichtbarkeit", "kEigenschaftWert", "kKundenGruppe", "kShop")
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
    }
}
