using System;
using prireTec.classes.solsaTec;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// One entry of a view's history: when, what, by whom and of which kind.
    /// </summary>
    public class HistoryInfo
    {
        public DateTime dDatum { get; set; }

        public string cText { get; set; }

        public string cBenutzer { get; set; }

        public zenreNoBase.Typ eTyp { get; set; }
    }
}
