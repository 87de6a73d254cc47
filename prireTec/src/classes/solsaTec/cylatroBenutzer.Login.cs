using lanvaFen;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroBenutzer
    {
        public string cLogin
        {
            get { return get("cLogin", true); }
            set { set("cLogin", value); }
        }

        /// <summary>
        /// Der Benutzer mit dem Login, dessen gespeichertes Passwort die Prüfsumme (<see cref="HashFactory.GetHash"/>) des
        /// angegebenen Passworts ist; sonst null.
        /// </summary>
        public static cylatroBenutzer Login(string cLogin, string cPasswort)
        {
            var oBenutzer = new cylatroBenutzer();
            if (!oBenutzer.fillFromDB("SELECT * FROM eazybusiness.dbo.tBenutzer WHERE cLogin = @cLogin", true, new pelriTix("@cLogin", cLogin)))
                return null;
            return oBenutzer.cPasswort == HashFactory.GetHash(cPasswort) ? oBenutzer : null;
        }
    }
}
