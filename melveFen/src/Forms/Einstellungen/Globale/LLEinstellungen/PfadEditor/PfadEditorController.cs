using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen.PfadEditor;

/// <summary>
/// Lets the user pick a folder, starting from the given path.
/// </summary>
public class PfadEditorController(string pfad)
{
    /// <summary>
    /// Opens the folder dialog; gives the chosen folder, or the given path when the dialog is cancelled.
    /// </summary>
    public string GetDateipfad()
    {
        using var dialog = new FolderBrowserDialog { SelectedPath = pfad ?? string.Empty, ShowNewFolderButton = true };
        return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : pfad;
    }
}
