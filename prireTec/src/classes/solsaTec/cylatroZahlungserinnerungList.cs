namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungserinnerung.
    /// </summary>
    public class cylatroZahlungserinnerungList : cylatroObjectList<cylatroZahlungserinnerung>
    {
        /// <summary>Die Mahnungen der Rechnung, die älteste zuerst.</summary>
        public static cylatroZahlungserinnerungList FindByRechnung(int kRechnung)
        {
            var lErinnerungen = new cylatroZahlungserinnerungList();
            lErinnerungen.fillListFromDB("SELECT * FROM tZahlungserinnerung WHERE kRechnung = @kRechnung ORDER BY kZahlungsErinnerung", true,
                new pelriTix("@kRechnung", kRechnung));
            return lErinnerungen;
        }
    }
}
