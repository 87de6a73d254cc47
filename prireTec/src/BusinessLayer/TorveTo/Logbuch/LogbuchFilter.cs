using System.Collections.Generic;
using prireTec.BusinessLayer.Versandverwaltung;

namespace prireTec.BusinessLayer.TorveTo.Logbuch
{
    /// <summary>
    /// The filter of the fulfilment network's log: period, log level (All shows every level) and the numbers of the
    /// article, order, supplier order and return that an entry names (parts of the number match).
    /// </summary>
    public class LogbuchFilter : FilterBase
    {
        /// <summary>
        /// The levels as the log stores them (nLogLevel, numbered as CYLATRO.Shared.Logging.LogLevel); All is no level.
        /// </summary>
        public enum LogLevelValues
        {
            All = -1,
            Debug = 0,
            Info = 1,
            Notice = 2,
            Success = 3,
            Warning = 4,
            Error = 5,
            Danger = 6,
            Fatal = 7
        }

        private VersandZeitraum _zeitraum = VersandZeitraum.Default;
        private LogLevelValues _logLevel = LogLevelValues.All;
        private string _artikel;
        private string _auftrag;
        private string _lieferantenbestellung;
        private string _retourennummer;

        public LogbuchFilter()
        {
            // All first: the box shows its first entry when it opens (GetValues puts -1 last).
            var logLevels = new List<FilterValue<LogLevelValues>> { new FilterValue<LogLevelValues>(LogLevelValues.All, LogLevelValues.All.ToString()) };
            foreach (LogLevelValues value in System.Enum.GetValues(typeof(LogLevelValues)))
            {
                if (value != LogLevelValues.All)
                {
                    logLevels.Add(new FilterValue<LogLevelValues>(value, value.ToString()));
                }
            }

            LogLevels = logLevels;
        }

        public VersandZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        public LogLevelValues LogLevel
        {
            get => _logLevel;
            set => SetField(ref _logLevel, value);
        }

        /// <summary>The choices of the level's box.</summary>
        public IList<FilterValue<LogLevelValues>> LogLevels { get; }

        /// <summary>The box's chosen entry: sets <see cref="LogLevel"/>.</summary>
        public object LogLevelForBinding
        {
            get => ((List<FilterValue<LogLevelValues>>)LogLevels).Find(a => a.Value == _logLevel);
            set
            {
                if (value is FilterValue<LogLevelValues> filterValue)
                {
                    LogLevel = filterValue.Value;
                }
            }
        }

        public string Artikel
        {
            get => _artikel;
            set => SetField(ref _artikel, value);
        }

        public string Auftrag
        {
            get => _auftrag;
            set => SetField(ref _auftrag, value);
        }

        public string Lieferantenbestellung
        {
            get => _lieferantenbestellung;
            set => SetField(ref _lieferantenbestellung, value);
        }

        public string Retourennummer
        {
            get => _retourennummer;
            set => SetField(ref _retourennummer, value);
        }
    }
}
