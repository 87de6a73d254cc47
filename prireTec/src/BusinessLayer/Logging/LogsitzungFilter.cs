using CYLATRO.Data.Contracts.TransferObjects.Sync;

namespace prireTec.BusinessLayer.Logging
{
    /// <summary>
    /// The criteria of a log viewer's session tree: the period back from now and the status (<see cref="LogsitzungStatus.None"/>
    /// restricts to none). A change is reported, and the viewer reads its sessions again.
    /// </summary>
    public class LogsitzungFilter : FilterBase
    {
        private LogsitzungZeitraum _zeitraum = LogsitzungZeitraum.Woche;
        private LogsitzungStatus _status = LogsitzungStatus.None;
        private LogsitzungDarstellungstyp _darstellungstyp = LogsitzungDarstellungstyp.Sitzung;

        public LogsitzungZeitraum Zeitraum
        {
            get => _zeitraum;
            set => SetField(ref _zeitraum, value);
        }

        public LogsitzungStatus Status
        {
            get => _status;
            set => SetField(ref _status, value);
        }

        /// <summary>What the marketplace log viewer's tree shows.</summary>
        public LogsitzungDarstellungstyp Darstellungstyp
        {
            get => _darstellungstyp;
            set => SetField(ref _darstellungstyp, value);
        }

        /// <summary>Reports the criteria as changed without changing one: the sessions are read again.</summary>
        public void Refresh() => OnPropertyChanged(string.Empty);
    }
}
