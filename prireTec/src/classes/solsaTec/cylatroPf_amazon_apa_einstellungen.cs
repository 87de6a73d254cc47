namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_apa_einstellungen (Tabelle und Schlüssel gewählt, README): die globalen Regeln der
    /// automatischen Preisanpassung (APA) eines Amazon-Kontos auf einem Marktplatz. Die Spalten sind die des Datensatzes, den
    /// die Angebotsliste der ersten Fassung als APASettings eines Angebots liest und schreibt.
    /// </summary>
    public class cylatroPf_amazon_apa_einstellungen : cylatroObject
    {
        public cylatroPf_amazon_apa_einstellungen()
            : base("pf_amazon_apa_einstellungen", "kUser", "nPlattform")
        {
        }

        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public int nPlattform
        {
            get { return getInt("nPlattform"); }
            set { set("nPlattform", value); }
        }

        public double fAPAPreisabstand
        {
            get { return getDouble("fAPAPreisabstand"); }
            set { set("fAPAPreisabstand", value); }
        }

        /// <summary>0: Preisabstand in Euro, 1: in Prozent.</summary>
        public int nIstAPAPreisabstandProzentual
        {
            get { return getInt("nIstAPAPreisabstandProzentual"); }
            set { set("nIstAPAPreisabstandProzentual", value); }
        }

        public double fAPAPreisabstandFBA
        {
            get { return getDouble("fAPAPreisabstandFBA"); }
            set { set("fAPAPreisabstandFBA", value); }
        }

        /// <summary>0: Preisabstand zu FBA-Angeboten in Euro, 1: in Prozent.</summary>
        public int nIstAPAPreisabstandFBAProzentual
        {
            get { return getInt("nIstAPAPreisabstandFBAProzentual"); }
            set { set("nIstAPAPreisabstandFBAProzentual", value); }
        }

        /// <summary>Die Bewertungsstufen der Verkäufer, die die APA beachtet, je Stufe ein Bit (gewählt, README).</summary>
        public int nAPASellerPositiveFeedbackRating
        {
            get { return getInt("nAPASellerPositiveFeedbackRating"); }
            set { set("nAPASellerPositiveFeedbackRating", value); }
        }

        /// <summary>Die Lieferzeiten der Konkurrenzangebote, die die APA beachtet, je Stufe ein Bit (gewählt, README).</summary>
        public int nAPAShippingTime
        {
            get { return getInt("nAPAShippingTime"); }
            set { set("nAPAShippingTime", value); }
        }
    }
}
