namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_dotliquidmapping: eine DotLiquid-Vorlage für ein Feld der Angebote einer Gruppe (kGroup).
    /// Den Schlüssel nennt keine Datei: kDotLiquidMapping ist gewählt (README).
    /// </summary>
    public class cylatroPf_amazon_dotliquidmapping : cylatroObject
    {
        public cylatroPf_amazon_dotliquidmapping()
            : base("pf_amazon_dotliquidmapping", "kDotLiquidMapping")
        {
        }

        public int kGroup
        {
            get { return getInt("kGroup"); }
            set { set("kGroup", value); }
        }
    }
}
