using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.MessageBox;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// Runs a marketplace step on the calling (UI) thread and waits for it; its continuations run there too.
    /// </summary>
    public class MarktplatzMessageBoxService : IMarktplatzMessageBoxService
    {
        public bool ShowMessageBox(Func<CancellationToken, Task<bool>> step, string headerTitle, string headerSubTitle, string infoText)
        {
            // stand-in: no file holds the box's window; the step runs without showing the texts.
            return AsyncHelpers.RunSync(() => step(CancellationToken.None));
        }
    }
}
