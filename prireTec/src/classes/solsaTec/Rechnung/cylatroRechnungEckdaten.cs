namespace prireTec.classes.solsaTec.Rechnung
{
    /// <summary>
    /// Ein Datensatz aus Rechnung.tRechnungEckdaten: die Kennzahlen einer Rechnung (Bruttowert, offener Wert, Mahnstufe).
    /// </summary>
    public class cylatroRechnungEckdaten : cylatroObject
    {
        public cylatroRechnungEckdaten()
            : base("Rechnung.tRechnungEckdaten", "kRechnung")
        {
        }

        /// <summary>Lädt die Eckdaten der Rechnung; ohne Zeile bleiben alle Werte 0.</summary>
        public cylatroRechnungEckdaten(int kRechnung)
            : this()
        {
            fillFromDB(kRechnung);
        }

        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        public decimal fVkBruttoGesamt
        {
            get { return GetDecimalOrDefault("fVkBruttoGesamt"); }
            set { set("fVkBruttoGesamt", value); }
        }

        public decimal fOffenerWert
        {
            get { return GetDecimalOrDefault("fOffenerWert"); }
            set { set("fOffenerWert", value); }
        }

        /// <summary>Die Art der Rechnung; 0 ist eine Rechnung zu einem Auftrag.</summary>
        public int nRechnungTyp
        {
            get { return getInt("nRechnungTyp"); }
            set { set("nRechnungTyp", value); }
        }

        /// <summary>Die Mahnstufe, auf der die Rechnung steht.</summary>
        public int nMahnstufe
        {
            get { return getInt("nMahnstufe"); }
            set { set("nMahnstufe", value); }
        }
    }
}
