/*
 * Backs the import window, which takes Blockly script XML either from a file on disk or from text
 * entered directly, as chosen by ImportType. The import command reads the script from the chosen
 * source, rejects empty or non-XML text with a warning, and then lets the Blockly service validate
 * it. Validation errors appear in an error dialog and keep the window open, while valid text is
 * stored in FileData and the window closes with a positive result. The search command applies only
 * to file import and fills FilePath from an open-file dialog.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml;
using System.Xml.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Properties;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Stammdaten.Contracts.ErrorDialog;

namespace CYLATRO.Wawi.Blockly.UI.ViewModels;

internal class ImportViewModel : ViewModelBase
{
    private string? _filePath;
    private string? _fileData;
    private string? _scriptData;
    private readonly IMessageWindowService _messageWindowService;
    /// <summary>
    /// File import is the default source, so the search command is enabled from the start.
    /// </summary>
    private ImportTypeEnum _importType = ImportTypeEnum.DateiImport;
    private ICommand? _searchCommand;
    private ICommand? _importCommand;
    private readonly IBlocklyService _blocklyService;
    private readonly IErrorDialogService _dialogService;


    public ImportViewModel(IMessageWindowService messageWindowService, IBlocklyService blocklyService, IErrorDialogService dialogService)
    {
        _blocklyService = blocklyService;
        _dialogService = dialogService;
        _messageWindowService = messageWindowService;
    }

    public string? FilePath
    {
        get => _filePath;
        set => SetField(ref _filePath, value);
    }

    public string? FileData
    {
        get => _fileData;
        set => SetField(ref _fileData, value);
    }

    public string? ScriptData
    {
        get => _scriptData;
        set => SetField(ref _scriptData, value);
    }

    public ImportTypeEnum ImportType
    {
        get => _importType;
        set => SetField(ref _importType, value);
    }

    /// <summary>
    /// Both commands are created lazily on first access and then reused.
    /// </summary>
    public ICommand? SearchCommand => _searchCommand ??= new DelegateCommand(OnSearchCommandExecute, OnSearchCommandCanExecute);

    public ICommand ImportCommand => _importCommand ??= new AsyncCommand(OnImportCommandExecuteAsync, OnImportCommandCanExecute);

    private bool OnSearchCommandCanExecute()
    {
        return ImportType == ImportTypeEnum.DateiImport;
    }

    private void OnSearchCommandExecute()
    {
        var resolver = this.GetInstanceResolver();
        var fileOpenDialogService = resolver.GetInstance<IFileOpenDialogService>();
        fileOpenDialogService.Filter = string.Format(System.Globalization.CultureInfo.CurrentCulture, BlocklyUIRessources.Blockly_FilterName);
        if (fileOpenDialogService.ShowDialog(string.Empty))
        {
            FilePath = fileOpenDialogService.File.FullName;
        }
    }

    /// <summary>
    /// Reads the backing fields _filePath and _scriptData directly, the same values FilePath and
    /// ScriptData expose.
    /// </summary>
    private async Task OnImportCommandExecuteAsync(CancellationToken cancellationToken)
    {
        string[] errorMessages = [];
        string? scriptData;
        if (ImportType == ImportTypeEnum.DateiImport)
        {
            // File.Exists returns false for a null path, so an unset FilePath also ends here with
            // the not-found warning.
            if (!File.Exists(_filePath))
            {
                _messageWindowService.ShowMessage(
                    BlocklyUIRessources.ImportViewModel_TartetFile_Not_Found_Message,
                    BlocklyUIRessources.ImportViewModel_TargetFile_Not_Found_Caption,
                    MessageBoxButton.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            scriptData = File.ReadAllText(_filePath, Encoding.UTF8);
        }
        else
        {
            scriptData = _scriptData;
        }


        // Empty text and text that XDocument cannot parse are both rejected before the
        // Blockly-specific validation runs.
        if (string.IsNullOrEmpty(scriptData) || !IsXml(scriptData))
        {
            _messageWindowService.ShowMessage(
                BlocklyUIRessources.ImportViewModel_KeineXmlDatei_Fehler_Message,
                BlocklyUIRessources.ImportViewModel_KeineXmlDatei_Fehler_Caption,
                MessageBoxButton.OK,
                MessageBoxIcon.Warning);
            return;
        }

        // On failure the window stays open so the user can correct the input, and FileData keeps
        // its previous value.
        if (!_blocklyService.ValidateXmlForBlockly(scriptData, out errorMessages))
        {
            await _dialogService.OpenErrorDialogAsync(
                BlocklyUIRessources.ImportViewModel_XmlValidierung_Dialogtitel,
                errorMessages,
                BlocklyUIRessources.ImportViewModel_XmlValidierung_Fehlernachricht,
                BlocklyUIRessources.ImportViewModel_XmlValidierung_Überschrifft,
                MessageBoxIcon.Warning,
                cancellationToken).ConfigureAwait(true);
        }
        else
        {
            FileData = scriptData;
            await CloseAsync(true, cancellationToken).ConfigureAwait(true);
        }
    }

    /// <summary>
    /// Only an XmlException counts as not XML; any other exception from parsing propagates to the
    /// command.
    /// </summary>
    private bool IsXml(string blocklyXml)
    {
        try
        {
            XDocument.Parse(blocklyXml);
            return true;
        }
        catch (XmlException)
        {
            return false;
        }
    }


    private bool OnImportCommandCanExecute()
    {
        // && binds tighter than ||, so the command is enabled when either the script text or the
        // file path is non-empty, whatever ImportType is; the execute method then reads only the
        // source that ImportType selects.
        return ScriptData is not null && !ScriptData.IsEmpty() || FilePath is not null && !FilePath.IsEmpty();
    }
}
