/*
 * Answers the folder-selection Blockly action with a folder browser dialog. Requests and responses
 * use forward slashes, while the dialog uses backslashes, so paths are converted in both
 * directions.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using CYLATRO.Blockly;
using CYLATRO.Wawi.Blockly.Blocks.Models;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Blocks;

/// <summary>
/// Anfragebehandlung eines Ordners Auswahl Dialogs.
/// </summary>
internal sealed class OpenDirectorySelectorDialogCallback : BlocklyCallbackBase<BlocklyPathRequest, BlocklyPathResponse>
{
    private readonly IFolderBrowserDialogService _folderBrowserDialogService;

    public OpenDirectorySelectorDialogCallback()
    {
        // The service is created once per callback instance and reused, so a StartPath set by an
        // earlier request stays in place when a later request has IsEmpty set.
        _folderBrowserDialogService = new FolderBrowserDialogService();
    }

    public override string ActionName => "ShowSelectFolderDialog";

    protected override Task<BlocklyPathResponse> OnCallbackAsync(BlocklyPathRequest requestData, CancellationToken cancellationToken)
    {
        if (!requestData.IsEmpty)
        {
            // Path is read only when IsEmpty is false; for example, "C:/Data/Export" becomes
            // "C:\Data\Export".
            _folderBrowserDialogService.StartPath = requestData.Path.Replace("/", "\\");
        }

        if (_folderBrowserDialogService.ShowDialog())
        {
            return Task.FromResult<BlocklyPathResponse>(new BlocklyPathResponse
            {
                Path = _folderBrowserDialogService.ResultPath.Replace("\\", "/")
            });
        }

        return Task.FromResult<BlocklyPathResponse>(new BlocklyPathResponse
        {
            Abort = true,
        });
    }
}
