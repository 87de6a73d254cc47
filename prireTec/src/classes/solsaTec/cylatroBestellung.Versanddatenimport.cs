namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        /// <summary>Die Plattform des Auftrags (tPlattform mit <see cref="nPlatform"/>), wie der Versanddatenimport sie zeigt.</summary>
        public cylatroPlattform Plattform
        {
            get
            {
                var oPlattform = new cylatroPlattform();
                oPlattform.fillFromDB("SELECT * FROM tPlattform WHERE nPlattform = @nPlattform", new pelriTix("@nPlattform", nPlatform));
                return oPlattform;
            }
        }

        /// <summary>"Y": der Versand ist an den Onlineshop zu melden.</summary>
        public string cInet
        {
            get { return get("cInet", true); }
            set { set("cInet", value); }
        }
    }
}
