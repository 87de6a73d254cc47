namespace prireTec.classes.solsaTec
{
    public partial class cylatroEinstellungen
    {
        /// <summary>"Y": Lieferscheine zusätzlich auf dem Lieferscheindrucker drucken.</summary>
        public string cLieferschein2x
        {
            get { return get("cLieferschein2x", true); }
            set { set("cLieferschein2x", value); }
        }

        /// <summary>"Y": Rechnungen zusätzlich auf dem Rechnungsdrucker drucken.</summary>
        public string cRechnung2x
        {
            get { return get("cRechnung2x", true); }
            set { set("cRechnung2x", value); }
        }
    }
}
