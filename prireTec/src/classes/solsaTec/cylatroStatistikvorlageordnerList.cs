using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStatistikVorlageOrdner.
    /// </summary>
    public class cylatroStatistikvorlageordnerList : cylatroObjectList<cylatroStatistikvorlageordner>
    {
        /// <summary>Die festen Ordner der Statistikvorlagen.</summary>
        public enum VorlageOrdner
        {
            Standard
        }

        /// <summary>Die Namen der festen Ordner.</summary>
        public static readonly Dictionary<VorlageOrdner, string> VorlageOrdnerNamen = new Dictionary<VorlageOrdner, string>
        {
            { VorlageOrdner.Standard, "Standard" }
        };
    }
}
