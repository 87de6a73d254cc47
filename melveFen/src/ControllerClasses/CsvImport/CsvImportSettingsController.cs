/*
 * Wraps a CSV import settings dialog that is built once from the given settings, and turns its
 * four buttons into events, leaving file loading, preview rows and the import itself to
 * subscribers. A preview request raises Preview with the dialog's row count, and the subscriber
 * answers through SetPreview. Show first asks whether to keep the current settings, then opens the
 * dialog, starts at once or cancels. Hide closes the dialog and reports through Closed whether it
 * was a cancel.
 */
using melveFen.Classes.CsvImport;
using melveFen.Forms.CsvImport;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec.Attributes;
using System;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.CsvImport;

public class CsvImportSettingsController
{
    /// <summary>
    /// The same instance is handed to the dialog and is read again by Show for the confirmation
    /// text.
    /// </summary>
    private readonly CsvSettings _csvSettings;
    private CsvImportSettingsDialog _dialog;
    public event EventHandler RequestFile;
    public event EventHandler<bool> Closed;
    public event EventHandler Started;
    public event EventHandler<int> Preview;

    public CsvImportSettingsController(CsvSettings csvSettings)
    {
        _csvSettings = csvSettings;
        InitDialog();
    }

    private void InitDialog()
    {
        // Created once per controller, so Show and Hide work on the same dialog and it keeps its
        // state between openings.
        _dialog = new CsvImportSettingsDialog(_csvSettings);
        _dialog.VorschauAktualisieren.Run += (object sender, EventArgs args) => { VorschauAktualisieren(); };
        _dialog.ImportAbbrechen.Run += (object sender, EventArgs args) => { Cancel(); };
        _dialog.ImportStarten.Run += (object sender, EventArgs args) => { Start(); };
        _dialog.DateiAktualisieren.Run += (object sender, EventArgs args) => { RenewFile(); };
    }

    public void RenewFile()
    {
        RequestFile?.Invoke(this, EventArgs.Empty);
    }

    public void Cancel()
    {
        Hide(true);
    }

    /// <summary>
    /// Only raises Started; the dialog stays open unless a subscriber calls Hide.
    /// </summary>
    private void Start()
    {
        Started?.Invoke(this, EventArgs.Empty);
    }

    public void VorschauAktualisieren()
    {
        Preview?.Invoke(this, _dialog.GetPreviewCount());
    }

    public void SetPreview<T>(T[] data)
    {
        _dialog.ShowPreview(data);
    }

    public void Show()
    {
        // No opens the settings dialog with a fresh preview, Yes starts at once, and Cancel
        // closes with canceled set to true.
        var result = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(string.Format("Möchten Sie die aktuellen Einstellungen beibehalten?\n\nTrennzeichen: {0}\nTextzeichen: {1}\nSchutzzeichen: {2}\nKommentarzeichen: {3}\nKodierung: {4}\n\nWenn Sie sich nicht sicher sind, was zu tun ist, klicken Sie einfach auf \"Ja\".", _csvSettings.Delmiter, _csvSettings.Quote, _csvSettings.Escape, _csvSettings.Comment, _csvSettings.Encoding.EncodingName), null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNoCancel, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question, false);

        switch (result)
        {
            case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No:   // No
                VorschauAktualisieren();
                _dialog.ShowDialog();
                break;

            case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes:  // Yes
                Start();
                break;

            // Cancel aborts the import.
            case CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Cancel:
                Cancel();
                break;
        }
    }

    /// <summary>
    /// Hides the dialog before raising Closed; Cancel passes true, and other callers get false by
    /// default.
    /// </summary>
    public void Hide(bool canceled = false)
    {
        _dialog.Hide();
        Closed?.Invoke(this, canceled);
    }

    public bool SaveToSettings()
    {
        return _dialog.SaveCsvSettings();
    }

    [TesterVisible]
    public static void Run()
    {
        // The using block disposes the helper as soon as Start returns.
        using (var helper = new CsvImportHelper<EbayLeecherCsvRow>(CsvType.EbayLeecherVariationTranslation))
        {
            helper.Start();
        }
    }
}
