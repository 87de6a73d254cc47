/*
 * Backs the export window: Init stores the script text and a suggested file name, and the two
 * commands then act on that text. The copy command puts the text on the clipboard and flips
 * SelectText. The save command asks for a target through a save dialog, creates a missing
 * directory and writes the text as UTF-8, reporting each failure through the message window
 * service and the log.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Input;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Blockly.Properties;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.Contracts.Windows;
using log4net;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

internal class ExportViewModel : ViewModelBase
{
    private static readonly ILog Logger = LogManager.GetLogger(typeof(ExportViewModel));
    private readonly IMessageWindowService _messageWindowService;
    private ICommand? _saveDataCommand;
    private ICommand? _copyScriptCommand;
    private bool _selectText;

	public ExportViewModel(IMessageWindowService messageWindowService)
	{
		_messageWindowService = messageWindowService;
		CopyScriptCommand = new DelegateCommand(CopyToClipboard);
		SaveDataCommand = new DelegateCommand(SaveData);
	}

	public string? FileData { get; private set; }

    public string? FileName { get; private set; }

    public ICommand? SaveDataCommand
    {
        get => _saveDataCommand;
        set => SetField(ref _saveDataCommand, value);
    }

    public ICommand? CopyScriptCommand
    {
        get => _copyScriptCommand;
        set => SetField(ref _copyScriptCommand, value);
    }

    public bool SelectText
    {
        get => _selectText;
        set => SetField(ref _selectText, value);
    }

    /// <summary>
    /// Must be called before either command is used; until then FileData is null and copying does
    /// nothing.
    /// </summary>
    public void Init(string textbox, string scriptname)
    {
        FileName = scriptname;
        FileData = textbox;
    }

    private void CopyToClipboard()
    {
        if (!string.IsNullOrEmpty(FileData))
        {
            // Toggling instead of setting true makes the value differ on every copy, so a binding
            // watching it sees a change each time.
            SelectText = !SelectText;
            Clipboard.SetText(FileData);
        }
    }

    private void SaveData()
    {
        var resolver = this.GetInstanceResolver();
        var fileSaveDialogService = resolver.GetInstance<IFileSaveDialogService>();
        fileSaveDialogService.DefaultFileName = FileName;
        fileSaveDialogService.DefaultExt = ".blockly";
        fileSaveDialogService.Filter = string.Format(System.Globalization.CultureInfo.CurrentCulture, BlocklyUIRessources.Blockly_FilterName);
        if (fileSaveDialogService.ShowDialog())
        {
            var selectedFile = fileSaveDialogService.GetSelectedFile();
            // A missing file or directory stops the save with a message; otherwise a directory
            // that does not exist yet is created before writing.
            if (selectedFile?.Directory is null)
            {
                _messageWindowService.ShowMessage(BlocklyUIRessources.ExportViewModel_SaveData_Fehler_Ordner);
                return;
            }

            if (!selectedFile.Directory.Exists)
            {
                selectedFile.Directory.Create();
            }

            // The catch blocks run from most to least specific: a missing folder and missing
            // rights get their own messages, and any other exception a generic one; none is
            // rethrown.
            try
            {
                File.WriteAllText(selectedFile.FullName, FileData, Encoding.UTF8);
            }
            catch (DirectoryNotFoundException ex)
            {
                Logger.Error("Fehler beim finden des Ordners", ex);
                _messageWindowService.ShowMessage(BlocklyUIRessources.ExportViewModel_SaveData_Fehler_OrdnerNichtGefunden);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Error("Fehler beim Zugriff", ex);
                _messageWindowService.ShowMessage(BlocklyUIRessources.ExportViewModel_SaveData_Fehlende_Benutzerrechte);
            }
            catch (Exception ex)
            {
                Logger.Error("Fehler beim schreiben der Datei", ex);
                _messageWindowService.ShowMessage(BlocklyUIRessources.ExportViewModel_SaveData_UnbekannterFehler);
            }
        }
    }
}
