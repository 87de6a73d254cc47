using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.MessageBox
{
    /// <summary>
    /// Runs a marketplace step while a box tells the user what is being done.
    /// </summary>
    public interface IMarktplatzMessageBoxService
    {
        /// <summary>Runs the step and hands on its result.</summary>
        bool ShowMessageBox(Func<CancellationToken, Task<bool>> step, string headerTitle, string headerSubTitle, string infoText);
    }
}
