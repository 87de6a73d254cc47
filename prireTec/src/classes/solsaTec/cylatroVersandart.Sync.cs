namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        /// <summary>Die Hauptversandart, der diese Versandart zugeordnet ist (<see cref="kMainVersandart"/>).</summary>
        public cylatroVersandart MainVersandart => new cylatroVersandart(kMainVersandart);

        /// <summary>Wahr bei einer eigenen Versandart (nEigeneVersandart = 1).</summary>
        public bool IstEigeneVersandart
        {
            get { return nEigeneVersandart == 1; }
            set { nEigeneVersandart = value ? 1 : 0; }
        }

        /// <summary>Wahr bei einer Expressversandart (nExpress = 1; die Spalte ist gewählt, keine Datei nennt sie für tVersandArt).</summary>
        public bool IstExpress
        {
            get { return getInt("nExpress") == 1; }
            set { set("nExpress", value ? 1 : 0); }
        }
    }
}
