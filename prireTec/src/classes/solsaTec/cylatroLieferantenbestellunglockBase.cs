using System.ComponentModel;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage einer Sperre einer Lieferantenbestellung (tLieferantenBestellungLock): wer oder was die Bestellung gerade bearbeitet.
    /// </summary>
    public class cylatroLieferantenbestellunglockBase : cylatroObject
    {
        /// <summary>Wodurch die Bestellung gesperrt ist (nSperreDurch).</summary>
        public enum SperreDruch
        {
            [Description("Manuell")]
            Manuell = 0,
            [Description("Lieferantenbestellung")]
            LieferantenBestellung = 1,
            [Description("Lieferant")]
            Lieferant = 2
        }

        protected cylatroLieferantenbestellunglockBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }
    }
}
