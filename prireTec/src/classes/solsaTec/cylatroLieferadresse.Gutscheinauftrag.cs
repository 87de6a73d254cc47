/*
 * Marks the delivery address as IAdresse and adds its customer key and Packstation post number
 * columns, read and written by name.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferadresse : IAdresse
    {
        /// <summary>Der Kunde der Adresse.</summary>
        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        /// <summary>Die Postnummer (Packstation) der Adresse.</summary>
        public string cPostID
        {
            get { return get("cPostID", true); }
            set { set("cPostID", value); }
        }
    }
}
