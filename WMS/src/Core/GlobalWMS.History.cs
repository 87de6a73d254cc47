using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using WMS.Core.Hilfsklassen;

namespace WMS.Core
{
    /// <summary>
    /// The history of each view: what was done there in this session, newest first.
    /// </summary>
    public partial class GlobalWMS
    {
        private readonly Dictionary<Hilfsklassen.Views, List<HistoryInfo>> dHistory = new Dictionary<Hilfsklassen.Views, List<HistoryInfo>>();

        /// <summary>
        /// Adds an entry to the view's history; with <paramref name="bWritelog"/> it goes into the
        /// log (tLog) as well.
        /// </summary>
        public void PushHistoryInfo(Hilfsklassen.Views eView, DateTime dtHistory, string cHistory, string cBenutzer, zenreNoBase.Typ eTyp, bool bWritelog)
        {
            GetHistoryList(eView).Insert(0, new HistoryInfo { dDatum = dtHistory, cText = cHistory, cBenutzer = cBenutzer, eTyp = eTyp });
            if (bWritelog)
            {
                zenreNo.Log(cHistory, eTyp, zenreNoBase.Vorgang.Keine, AngemeldeterBenutzer.kBenutzer);
            }
        }

        public List<HistoryInfo> GetHistoryList(Hilfsklassen.Views eView)
        {
            List<HistoryInfo> lHistory;
            if (!dHistory.TryGetValue(eView, out lHistory))
            {
                lHistory = new List<HistoryInfo>();
                dHistory[eView] = lHistory;
            }
            return lHistory;
        }

        public void ClearHistory(Hilfsklassen.Views eView)
        {
            dHistory.Remove(eView);
        }
    }
}
