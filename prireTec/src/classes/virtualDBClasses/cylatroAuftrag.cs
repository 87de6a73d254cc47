using prireTec.classes.solsaTec;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Ein Auftrag aus tBestellung, wie die Packplätze des WMS ihn nach dem Verpacken speichern (Versandart) und an die
    /// Empfänger der Ereignisse melden.
    /// </summary>
    public class cylatroAuftrag : cylatroBestellung
    {
        public cylatroAuftrag()
        {
        }

        /// <summary>Lädt den Auftrag mit dem Schlüssel.</summary>
        public cylatroAuftrag(int kBestellung)
            : base(kBestellung)
        {
        }

        /// <summary>Die Rechnung des Auftrags (tRechnung_kRechnung), bei jedem Lesen geladen.</summary>
        public cylatroRechnung Rechnung => new cylatroRechnung(tRechnung_kRechnung);

        /// <summary>Die Positionen des Auftrags (tbestellpos), bei jedem Lesen geladen.</summary>
        public cylatroBestellposList Positionen
        {
            get
            {
                var lPositionen = new cylatroBestellposList();
                lPositionen.fillListFromDB("SELECT * FROM tbestellpos WHERE tBestellung_kBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
                return lPositionen;
            }
        }
    }
}
