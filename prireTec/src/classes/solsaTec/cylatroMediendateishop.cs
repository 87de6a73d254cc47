/*
 * Links a media file to a shop. The base gets kMedienDatei and kShop as a two-column key, and the
 * row holds nothing else here.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMedienDateiShop: eine Mediendatei in einem Shop.
    /// </summary>
    public class cylatroMediendateishop : cylatroObject
    {
        public cylatroMediendateishop()
            : base("tMedienDateiShop", "kMedienDatei", "kShop")
        {
        }

        public int kMedienDatei
        {
            get { return getInt("kMedienDatei"); }
            set { set("kMedienDatei", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }
    }
}
