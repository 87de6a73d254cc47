namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferantenBestellungErinnerung: eine Erinnerung zu einer Lieferantenbestellung.
    /// </summary>
    public class cylatroLieferantenbestellungerinnerung : cylatroObject
    {
        public cylatroLieferantenbestellungerinnerung()
            : base("tLieferantenBestellungErinnerung", "kLieferantenBestellungErinnerung")
        {
        }

        /// <summary>Lädt die Erinnerung mit dem Schlüssel.</summary>
        public cylatroLieferantenbestellungerinnerung(int kLieferantenBestellungErinnerung)
            : this()
        {
            fillFromDB(kLieferantenBestellungErinnerung);
        }

        public int kLieferantenBestellungErinnerung
        {
            get { return getInt("kLieferantenBestellungErinnerung"); }
            set { set("kLieferantenBestellungErinnerung", value); }
        }
    }
}
