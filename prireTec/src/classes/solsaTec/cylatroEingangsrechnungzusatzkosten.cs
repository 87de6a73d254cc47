namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEingangsrechnungZusatzkosten.
    /// </summary>
    public partial class cylatroEingangsrechnungzusatzkosten : cylatroObject
    {
        public cylatroEingangsrechnungzusatzkosten()
            : base("tEingangsrechnungZusatzkosten", "kEingangsrechnungZusatzkosten")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kZusatzkosten
        {
            get { return getInt("kZusatzkosten"); }
            set { set("kZusatzkosten", value); }
        }

        /// <summary>1, wenn die Kosten auf den Durchschnitts-Einkaufspreis wirken.</summary>
        public int nGLD
        {
            get { return getInt("nGLD"); }
            set { set("nGLD", value); }
        }

        /// <summary>1, wenn die Kosten auf den Gesamtpreis der Rechnung wirken.</summary>
        public int nPreis
        {
            get { return getInt("nPreis"); }
            set { set("nPreis", value); }
        }

        /// <summary>Wahr, wenn eine Position einer Eingangsrechnung diese Zusatzkosten trägt.</summary>
        public bool isInEingangsrechnung()
        {
            return int.TryParse(DB.getScalar("SELECT COUNT(*) FROM tEingangsrechnungPosZusatzkosten WHERE kZusatzkosten = @kZusatzkosten",
                new pelriTix("@kZusatzkosten", kZusatzkosten)), out int nAnzahl) && nAnzahl > 0;
        }
    }
}
