using System.IO;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen.DateiEditor;

/// <summary>
/// Lets the user pick a program file, starting from the given path.
/// </summary>
public class DateiEditorController(string dateipfad)
{
    /// <summary>
    /// Opens the file dialog; gives the chosen file, or the given path when the dialog is cancelled.
    /// </summary>
    public string GetDateipfad()
    {
        using var dialog = new OpenFileDialog { Filter = "*.exe|*.exe|*.*|*.*", CheckFileExists = true, FileName = dateipfad ?? string.Empty };
        if (!string.IsNullOrEmpty(dateipfad) && Path.IsPathRooted(dateipfad))
        {
            dialog.InitialDirectory = Path.GetDirectoryName(dateipfad);
        }

        return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : dateipfad;
    }
}
