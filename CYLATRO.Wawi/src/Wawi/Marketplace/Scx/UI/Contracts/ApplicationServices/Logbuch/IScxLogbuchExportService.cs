using System.Collections.Generic;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch
{
    /// <summary>
    /// Exports log entries to a file the user chooses.
    /// </summary>
    public interface IScxLogbuchExportService<TLog>
    {
        void Export(IEnumerable<TLog> items);
    }
}
