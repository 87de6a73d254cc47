/*
 * Answers the file-selection Blockly action with the injected file open dialog service. The dialog
 * starts in the desktop folder unless the request supplies a path. It returns the chosen file's
 * full name with backslashes turned into forward slashes, or an Abort response when ShowDialog
 * returns false.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using CYLATRO.Blockly;
using CYLATRO.Wawi.Blockly.Blocks.Models;
using CYLATRO.Wawi.Contracts.FileSystem;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Blocks;

/// <summary>
/// Anfragebehandlung eines Datei Auswahl Dialogs.
/// </summary>
internal sealed class OpenFileSelectorDialogCallback : BlocklyCallbackBase<BlocklyPathRequest, BlocklyPathResponse>
{
    private readonly IFileOpenDialogService _openFileDialogService;

    public OpenFileSelectorDialogCallback(IFileOpenDialogService openFileDialogService)
    {
        _openFileDialogService = openFileDialogService;
    }

    public override string ActionName => "ShowSelectFileDialog";

    protected override Task<BlocklyPathResponse> OnCallbackAsync(BlocklyPathRequest requestData, CancellationToken cancellationToken)
    {
        string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        if (!requestData.IsEmpty)
        {
            // A supplied request path replaces the desktop default after slash conversion; for
            // example, "C:/Data/in.csv" becomes "C:\Data\in.csv".
            desktopPath = requestData.Path.Replace("/", "\\");        
        }

        // Multi-select is switched off on every call, because the response carries exactly one
        // path.
        _openFileDialogService.MultiSelect = false;

        if (_openFileDialogService.ShowDialog(desktopPath))
        {
            return Task.FromResult<BlocklyPathResponse>(new BlocklyPathResponse
            {
                Path = _openFileDialogService.File.FullName.Replace("\\", "/")
            });
        }

        return Task.FromResult<BlocklyPathResponse>(new BlocklyPathResponse
        {
            Abort = true,
        });
    }
}
