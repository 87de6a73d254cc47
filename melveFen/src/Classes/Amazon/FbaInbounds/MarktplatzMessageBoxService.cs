using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.MessageBox;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// Runs a marketplace step in the program's waiting window (<see cref="IMessageWindowService"/>.HandleTask),
    /// which shows the texts and cancels the step on its button; the step's error is thrown to the caller.
    /// </summary>
    public class MarktplatzMessageBoxService : IMarktplatzMessageBoxService
    {
        public bool ShowMessageBox(Func<CancellationToken, Task<bool>> step, string headerTitle, string headerSubTitle, string infoText)
        {
            using (var cancellation = new CancellationTokenSource())
            {
                Task<bool> task = step(cancellation.Token);
                DiContainer.Instance.GetInstance<IMessageWindowService>().HandleTask(task, headerTitle, headerSubTitle + Environment.NewLine + infoText, true, cancellation);
                return !task.IsCanceled && task.GetAwaiter().GetResult();
            }
        }
    }
}
