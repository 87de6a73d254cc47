/*
 * Builds a semicolon-separated table of log entries, sorted by Id and headed by a column row, then
 * lets the user pick a target file through the injected save dialog and writes the text there as
 * UTF-8. Null or empty input, or a cancelled dialog, writes nothing.
 */
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;
using CYLATRO.Wawi.Contracts.FileSystem;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using static System.Environment;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;

public class ScxLogbuchExportService(IFileSaveDialogService saveFileDialog) : IScxLogbuchExportService<ScxLogbuchItemViewModel>
{
    public void Export(IEnumerable<ScxLogbuchItemViewModel> items)
    {
        // Returning here means the dialog never opens for an empty export.
        if (items == null || !items.Any())
        {
            return;
        }

        // Eight header columns match the eight fields each row writes, each ending in a semicolon.
        StringBuilder builder = new StringBuilder("Id;ShopId;Zeitpunkt;Schweregrad;Logtyp;Meldung;E.Meldung Typ; Erweiterte Meldung;" + NewLine);
        items
            .OrderBy(item => item.Id)
            // The texts stand in quotes with their own quotes doubled, so semicolons and line breaks stay inside their column.
            .Select(log => $"{log.Id};{log.ShopId};{log.TimeStamp};{log.Severity};{log.Type};\"{log.Message?.Replace("\"", "\"\"")}\";{log.ExtendedContent};\"{log.ExtendedMessage?.Replace("\"", "\"\"")}\";")
            .ToList()
            .ForEach(item =>
            {
                builder.AppendLine(item);
            });

        saveFileDialog.InitialDirectory = GetFolderPath(SpecialFolder.Desktop);
        saveFileDialog.Filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*";

        // The whole text is built before the dialog opens.
        if (saveFileDialog.ShowDialog())
        {
            File.WriteAllText(saveFileDialog.GetSelectedFile().FullName, builder.ToString(), Encoding.UTF8);
        }
    }
}
