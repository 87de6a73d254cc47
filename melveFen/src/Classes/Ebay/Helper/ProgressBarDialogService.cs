/*
 * Shows a cancelable wait dialog through a message window service taken from the DI container.
 * Show starts a background task that polls every 200 ms until Finished is true or cancellation is
 * requested, then passes it to HandleTask with the headline, the status text and its token source.
 * Callers end the wait by setting Finished, or PercentComplete to 100, which lets the polling task
 * complete.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Classes.Ebay.Helper
{
    public class ProgressBarDialogService
    {
        private const int ProgressbarMaximum = 100;
        
        private readonly IMessageWindowService _messageWindowService;
        private string _mainInstruction;
        private string _content;
        private Task? _currentTask;
        private CancellationTokenSource? _cancellationTokenSource;
 

        public ProgressBarDialogService()
        {
            _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
            _mainInstruction = string.Empty;
            _content = string.Empty;
        }

        public void Reset()
        {
            // Setting PercentComplete to 0 also makes Finished false, so a later Show on a
            // completed task polls again.
            StatusMessage = string.Empty;
            PercentComplete = 0;
        }

        public void Show()
        {
            // Show reuses a still running task and token source; after a finish or cancel a new
            // task is created.
            if (_currentTask == null || _currentTask.IsCompleted)
            {
                _cancellationTokenSource = new CancellationTokenSource();
                _currentTask = CreateProgressTask(_cancellationTokenSource.Token);
            }
            
            // Headline and StatusMessage are read at this call, so set them before Show.
            _messageWindowService.HandleTask(
                                             _currentTask,
                                             _mainInstruction,
                                             _content,
                                             isCancelable: true,
                                             _cancellationTokenSource);
        }
        
        private Task CreateProgressTask(CancellationToken cancellationToken)
        {
            return Task.Run(async () =>
                            {
                                while (!Finished && !cancellationToken.IsCancellationRequested)
                                {
                                    // When the token is cancelled, Delay throws
                                    // TaskCanceledException, so the task ends cancelled rather
                                    // than completing normally.
                                    await Task.Delay(200, cancellationToken);
                                }
                            }, cancellationToken);
        }

        public int PercentComplete { get; set; }

        public string Headline
        {
            get => _mainInstruction;
            set => _mainInstruction = value ?? string.Empty;
        }
        
        public string StatusMessage
        {
            get => _content;
            set => _content = value ?? string.Empty;
        }
        
        public bool Finished
        {
            // Only exactly 100 counts as finished; for example, 150 leaves the loop running.
            get => PercentComplete == ProgressbarMaximum;
            set
            {
                // Assigning false does nothing and does not lower PercentComplete.
                if (value)
                {
                    PercentComplete = ProgressbarMaximum;
                }
            }
        }
    }
}
