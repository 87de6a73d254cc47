using CYLATRO.Domain.Base;

namespace melveFen.Forms.Statistik.TypStatistiken
{
    /// <summary>
    /// A template of a type statistic (an article's, a customer's, a supplier's): the name under which its result is
    /// shown.
    /// </summary>
    public class SubStatistikVorlage : NotificationObject
    {
        private string _name;

        public string Name { get => _name; set => Set(ref _name, value); }
    }
}
