using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Oeffentlich.Models;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;

namespace melveFen.Forms.Statistik.TypStatistiken
{
    /// <summary>
    /// A template of a type statistic (an article's, a customer's, a supplier's): the evaluation it runs, what its chart
    /// and result list show, and the name under which its result is shown.
    /// </summary>
    public class SubStatistikVorlage : NotificationObject
    {
        private string _name;

        public SubStatistikVorlage()
        {
        }

        public SubStatistikVorlage(StatistikAuswertungsVorlage auswertungsvorlage, ChartErgebnisVorlage ergebnisvorlage, string name)
        {
            Auswertungsvorlage = auswertungsvorlage;
            Ergebnisvorlage = ergebnisvorlage ?? new ChartErgebnisVorlage();
            _name = name;
        }

        public string Name { get => _name; set => Set(ref _name, value); }

        public StatistikAuswertungsVorlage Auswertungsvorlage { get; }

        public ChartErgebnisVorlage Ergebnisvorlage { get; } = new ChartErgebnisVorlage();
    }
}
