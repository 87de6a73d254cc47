namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        /// <summary>Die Plattform, von der der Auftrag kommt (tBestellung.nPlatform); sie wählt die Vorlage der Versandmail.</summary>
        public int nPlatform
        {
            get { return getInt("nPlatform"); }
            set { set("nPlatform", value); }
        }
    }
}
