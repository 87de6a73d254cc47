using cyteVo;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die angemeldeten Sitzungen.
    /// </summary>
    public class cylatroBenutzeraktivList : cylatroObjectList<cylatroBenutzeraktiv>
    {
        /// <summary>Lädt die Sitzungen der Anwendung, die eine Lizenz belegen und in den letzten 5 Minuten aktiv waren.</summary>
        public void fillWithAllBenutzerAktiv(Applikation eApplikation)
        {
            fillListFromDB("SELECT * FROM tBenutzerAktiv WHERE nApplikation = @nApplikation AND nZaehlt = 1 AND dLetzteAktivitaet > DATEADD(MINUTE, -5, GETDATE())", true,
                new pelriTix("@nApplikation", (int)eApplikation));
        }
    }
}
