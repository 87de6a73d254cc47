namespace prireTec.classes.solsaTec
{
    public partial class cylatroGutschrift
    {
        /// <summary>Die Plattform der Gutschrift (tgutschrift.kPlattform); null, wenn sie keine hat.</summary>
        public int? kPlattform
        {
            get { return string.IsNullOrEmpty(get("kPlattform", true)) ? (int?)null : getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }
    }
}
