using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.Stammdaten.Contracts.ErrorDialog
{
    /// <summary>
    /// Shows a list of errors with a title, a message and a heading.
    /// </summary>
    public interface IErrorDialogService
    {
        Task OpenErrorDialogAsync(string title, IEnumerable<string> errorMessages, string message, string header, MessageBoxIcon icon, CancellationToken cancellationToken = default);
    }
}
