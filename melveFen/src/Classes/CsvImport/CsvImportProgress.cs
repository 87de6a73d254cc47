/*
 * Tracks import progress as a current value, a maximum and two status texts. It raises
 * ProgressChanged when one of them actually changes. Each private setter ignores unchanged values,
 * so a call that changes several values fires the event once per change. Each event carries a
 * snapshot of all four values plus the percentage. Report ignores its argument and only re-raises
 * the event.
 */
using System;
using CYLATRO.Shared;

namespace melveFen.Classes.CsvImport
{
    sealed class CsvImportProgress : IProgress
    {
        private int _currentValue;
        private int _maxValue;
        private string _statusMessage;
        private string _mainStatus;

        public event EventHandler<ProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Integer percentage, zero when MaxValue is zero or negative so there is no division by
        /// zero. Otherwise the result is clamped to 0..100: 7 of 9 gives 700/9 = 77, and 12 of 10
        /// gives 120, clamped to 100.
        /// </summary>
        public int PercentComplete => MaxValue <= 0
            ? 0
            : Math.Min(100, Math.Max(0, CurrentValue * 100 / MaxValue));

        public int CurrentValue
        {
            get => _currentValue;
            private set
            {
                if (_currentValue == value)
                {
                    return;
                }

                _currentValue = value;
                OnProgressChanged();
            }
        }

        public int MaxValue
        {
            get => _maxValue;
            private set
            {
                if (_maxValue == value)
                {
                    return;
                }

                _maxValue = value;
                OnProgressChanged();
            }
        }

        public string StatusMessage
        {
            get => _statusMessage;
            private set
            {
                if (_statusMessage == value)
                {
                    return;
                }

                _statusMessage = value;
                OnProgressChanged();
            }
        }

        public string MainStatus
        {
            get => _mainStatus;
            private set
            {
                if (_mainStatus == value)
                {
                    return;
                }

                _mainStatus = value;
                OnProgressChanged();
            }
        }

        public void UpdateProgress(int currentValue, int maxValue, string statusMessage = null, string mainStatus = null)
        {
            // The maximum is set before the current value, so the event fired for the new current
            // value already reports the new maximum.
            MaxValue = maxValue;
            CurrentValue = currentValue;

            // A null status leaves the previous text in place, so this method cannot clear a
            // status.
            if (statusMessage != null)
            {
                StatusMessage = statusMessage;
            }

            if (mainStatus != null)
            {
                MainStatus = mainStatus;
            }
        }

        public void SetTotalItems(int totalItems)
        {
            MaxValue = totalItems;
            // Restarts counting from zero. If CurrentValue is already zero, only the maximum
            // change raises an event.
            CurrentValue = 0;
        }

        public void IncrementProgress(string statusMessage = null)
        {
            CurrentValue++;
            if (statusMessage != null)
            {
                StatusMessage = statusMessage;
            }
        }

        /// <summary>
        /// The passed value is ignored; listeners just get the current snapshot again.
        /// </summary>
        public void Report(object value)
        {
            OnProgressChanged();
        }

        private void OnProgressChanged()
        {
            ProgressChanged?.Invoke(this, new ProgressEventArgs
            {
                CurrentValue = CurrentValue,
                MaxValue = MaxValue,
                DetailedStatus = StatusMessage,
                MainStatus = MainStatus,
                ProgressPercentage = PercentComplete
            });
        }
    }
}
