namespace prireTec.classes.solsaTec
{
    public partial class cylatroLand
    {
        public string cNameEng
        {
            get { return get("cNameEng", true); }
            set { set("cNameEng", value); }
        }

        public string cNameFra
        {
            get { return get("cNameFra", true); }
            set { set("cNameFra", value); }
        }

        /// <summary>Die Währung des Landes (ISO).</summary>
        public string cWaehrung
        {
            get { return get("cWaehrung", true); }
            set { set("cWaehrung", value); }
        }
    }
}
