namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragzahlungsinfo
    {
        /// <summary>Lädt die Zahlungsdaten des Auftrags (leer, wenn er keine hat).</summary>
        public cylatroAuftragzahlungsinfo(int kAuftrag)
            : this()
        {
            fillFromDB("SELECT * FROM Verkauf.tAuftragZahlungsinfo WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", kAuftrag));
        }

        /// <summary>Die Zahlungsanweisung eines Kaufs auf Rechnung (Verkauf.tAuftragZahlungsinfo.cPuiZahlungsinfo).</summary>
        public string cPuiZahlungsinfo
        {
            get { return get("cPuiZahlungsinfo", true); }
            set { set("cPuiZahlungsinfo", value); }
        }

        /// <summary>Die Art der Zahlungsdaten (0: Bankdaten).</summary>
        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }
    }
}
