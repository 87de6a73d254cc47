/*
 * Holds a progress count, a maximum and three status texts, and raises ProgressChanged with a copy
 * of all of them whenever one of them changes. State comes in through UpdateFromTaskDialogState
 * (also reached through Report), UpdateProgress, SetTotalItems and IncrementProgress. Each private
 * setter fires only when the new value differs from the old one, so one update call can raise
 * several events, one for each field that changed.
 */
using System;
using CYLATRO.Shared;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    internal sealed class EbayLeecherProgress : IProgress
    {
        private int _currentValue;
        private int _maxValue;
        private string _detailedStatus;
        private string _mainStatus;
        private string _content;

        public event EventHandler<EbayProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Integer percentage clamped to 0–100; a maximum of zero or less gives 0. Example: 7 of 20
        /// gives 700 / 20 = 35, and 25 of 20 gives 125, clamped to 100.
        /// </summary>
        public int PercentComplete =>
            MaxValue > 0 ? Math.Min(100, Math.Max(0, (CurrentValue * 100) / MaxValue)) : 0;

        public string StatusMessage
        {
            get => _detailedStatus;
            private set
            {
                if (_detailedStatus != value)
                {
                    _detailedStatus = value;
                    OnProgressChanged();
                }
            }
        }

        public int CurrentValue
        {
            get => _currentValue;
            private set
            {
                if (_currentValue != value)
                {
                    _currentValue = value;
                    OnProgressChanged();
                }
            }
        }

        public int MaxValue
        {
            get => _maxValue;
            private set
            {
                if (_maxValue != value)
                {
                    _maxValue = value;
                    OnProgressChanged();
                }
            }
        }

        public string MainStatus
        {
            get => _mainStatus;
            private set
            {
                if (_mainStatus != value)
                {
                    _mainStatus = value;
                    OnProgressChanged();
                }
            }
        }

        public string Content
        {
            get => _content;
            private set
            {
                if (_content != value)
                {
                    _content = value;
                    OnProgressChanged();
                }
            }
        }

        public void UpdateFromTaskDialogState(TaskDialogState taskDialogState)
        {
            if (taskDialogState == null)
            {
                return;
            }

            // MaxValue is set before CurrentValue, so the event from the first assignment reports
            // the new maximum together with the old count. Null texts become empty strings here
            // and so overwrite the stored text.
            MaxValue = taskDialogState.CountAll;
            CurrentValue = taskDialogState.CountDone;
            MainStatus = taskDialogState.MainInstruction ?? string.Empty;
            Content = taskDialogState.Content ?? string.Empty;
            StatusMessage = taskDialogState.ExpandedInformation ?? string.Empty;
        }

        public void UpdateProgress(int currentValue,
            int maxValue,
            string statusMessage = null,
            string mainStatus = null,
            string content = null)
        {
            // Unlike UpdateFromTaskDialogState, a null text argument keeps the stored text; pass
            // an empty string to clear it.
            MaxValue = maxValue;
            CurrentValue = currentValue;
            if (statusMessage != null)
            {
                StatusMessage = statusMessage;
            }

            if (mainStatus != null)
            {
                MainStatus = mainStatus;
            }

            if (content != null)
            {
                Content = content;
            }
        }

        public void SetTotalItems(int totalItems)
        {
            MaxValue = totalItems;
            // Resets the count to zero; if neither value actually changes, no event is raised.
            CurrentValue = 0;
        }

        public void IncrementProgress(string statusMessage = null)
        {
            // There is no upper bound, so the count can pass MaxValue, while PercentComplete stays
            // at 100.
            CurrentValue += 1;
            if (statusMessage != null)
            {
                StatusMessage = statusMessage;
            }
        }

        public void Report(object value)
        {
            if (value is TaskDialogState state)
            {
                UpdateFromTaskDialogState(state);
            }
            else
            {
                // Any other value, null included, changes nothing and only re-sends the current
                // state to listeners.
                OnProgressChanged();
            }
        }

        private void OnProgressChanged()
        {
            // Handlers run synchronously on the caller's thread, and each one gets a new args
            // object built from the current property values.
            ProgressChanged?.Invoke(this,
                new EbayProgressEventArgs
                {
                    CurrentValue = CurrentValue,
                    MaxValue = MaxValue,
                    DetailedStatus = StatusMessage,
                    MainStatus = MainStatus,
                    Content = Content,
                    ProgressPercentage = PercentComplete
                });
        }
    }
}
