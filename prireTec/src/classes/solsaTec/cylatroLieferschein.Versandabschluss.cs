using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>
        /// Ob der Lieferschein ganz versandt ist: er hat Pakete (tVersand), und jedes ist versandt.
        /// </summary>
        public bool IstKomplettVersendet
        {
            get
            {
                var lVersand = Versand;
                return lVersand.Any() && lVersand.All(oVersand => oVersand.IstVersendet);
            }
        }

        /// <summary>
        /// Ob zum Versand eine Versandmail gehen soll: wie die Versandart des Auftrags es einstellt ("Versandmail an Kunden senden
        /// (abhängig von Versandart)", tVersandArt.nVersandMailSenden).
        /// </summary>
        public bool SollVersandmailGesendetWerden => new cylatroVersandart(Auftrag.tVersandArt_kVersandArt).VersandMailSenden;

        /// <summary>Ob die Versandmail schon verschickt ist (<see cref="dMailVersand"/> gesetzt, wie VersandMailFactory es tut).</summary>
        public bool IstVersandmailGesendet => dMailVersand > DateTime.MinValue;

        /// <summary>Zwei Lieferscheine sind gleich, wenn ihr Schlüssel gleich ist.</summary>
        public class Comparer : IEqualityComparer<cylatroLieferschein>
        {
            public static readonly Comparer Default = new Comparer();

            public bool Equals(cylatroLieferschein x, cylatroLieferschein y)
            {
                if (ReferenceEquals(x, y))
                    return true;
                return x != null && y != null && x.kLieferschein == y.kLieferschein;
            }

            public int GetHashCode(cylatroLieferschein obj)
            {
                return obj == null ? 0 : obj.kLieferschein;
            }
        }
    }
}
