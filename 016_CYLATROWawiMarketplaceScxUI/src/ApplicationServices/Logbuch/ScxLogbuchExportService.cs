using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;
using Microsoft.Win32;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using static System.Environment;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;

public class ScxLogbuchExportService : IScxLogbuchExportService<ScxLogbuchItemViewModel>
{
    public void Export(IEnumerable<ScxLogbuchItemViewModel> items)
    {
        // With null or no entries, the method returns without showing a dialog or writing a file.
        if (items == null || !items.Any())
        {
            return;
        }

        StringBuilder builder = new StringBuilder("Id;ShopId;Zeitpunkt;Schweregrad;Logtyp;Meldung;E.Meldung Typ; Erweiterte Meldung;" + NewLine);
        items
            .OrderBy(item => item.Id)
            .Select(log => $"{log.Id};{log.ShopId};{log.TimeStamp};{log.Severity};{log.Type};\"{log.Message}\";{log.ExtendedContent};\"{log.ExtendedMessage}\";")
            .ToList()
            .ForEach(item =>
            {
                builder.AppendLine(item);
            });

        OpenFileDialog saveFileDialog = new OpenFileDialog();
        saveFileDialog.InitialDirectory = GetFolderPath(SpecialFolder.Desktop);
        saveFileDialog.Filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*";
        saveFileDialog.FilterIndex = 1;
        // Without this, the dialog would reject a file name that does not exist yet, so no new
        // export file could be typed in.
        saveFileDialog.CheckFileExists = false;

        // Cancelling the dialog discards the built text.
        if (saveFileDialog.ShowDialog() == true)
        {
            // Encoding.UTF8 writes a byte order mark, so umlauts in the header and messages are
            // read correctly. An existing file is overwritten.
            File.WriteAllText(saveFileDialog.FileName, builder.ToString(), Encoding.UTF8);
        }
    }
}
