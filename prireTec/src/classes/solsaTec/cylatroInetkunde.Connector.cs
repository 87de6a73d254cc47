using System.Linq;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroInetkunde
    {
        /// <summary>Lädt den Shopkunden des Shops.</summary>
        public cylatroInetkunde(int kInetKunde, int kShop)
            : this()
        {
            fillFromDB(kInetKunde, kShop);
        }

        /// <summary>Das Land des Kunden, nach seinem Namen (leer, wenn die Wawi keins des Namens führt).</summary>
        public cylatroLand Land => cylatroLandList.FindByName(cLand).FirstOrDefault() ?? new cylatroLand();

        /// <summary>Das Newsletter-Abo als Text, wie der Kunde der Wawi es führt ("Y"/"N").</summary>
        public string cNewsletter => IstNewsletterAktiv ? "Y" : "N";
    }
}
