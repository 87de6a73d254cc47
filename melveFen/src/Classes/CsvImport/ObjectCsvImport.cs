/*
 * Imports a CSV file row by row into new TDtoObject instances, matching column names to public
 * property names, and hands each object to the Readed event. A caller picks a file with
 * RequestFile, can preview raw rows or mapped objects, then calls Execute. Execute runs the import
 * as a task passed to the message window service and raises Finally with the collected exceptions,
 * the progress value and a success flag. The _isExecuting flag stops Execute and the previews from
 * overlapping, and each of them first asks the reader for a new session.
 */
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Classes.CsvImport
{
    public class ObjectCsvImport<TDtoObject> : IDisposable
    {
        #region Constants, Events & Delegates

        /// <summary>
        /// Raised once per Execute, both after the task ends and when no reader session could be
        /// opened.
        /// </summary>
        public event EventHandler<ObjectCsvImportFinallyEventArgs> Finally;
        /// <summary>
        /// Raised on the worker task for each row. An exception from a handler is recorded and the
        /// import moves on to the next row.
        /// </summary>
        public event EventHandler<ObjectCsvImportReadedEventArgs<TDtoObject>> Readed;
        #endregion Constants, Events & Delegates

        #region Private Fields
        private readonly IMessageWindowService _messageWindowService;
        private readonly PropertyInfo[] _properties;
        private readonly CsvImportReader _reader;
        private bool _isExecuting;
        private const int PreviewCount = 5;
        #endregion Private Fields

        #region Constructors

        public ObjectCsvImport(CsvSettings csvSettings)
        {
            _reader = new CsvImportReader(csvSettings);
            // Captured once and reused by MapInObject for every row.
            _properties = typeof(TDtoObject).GetProperties();
            _messageWindowService = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            SetReaderHeader();
        }

        #endregion Constructors

        #region Private Methods

        private void SetReaderHeader()
        {
            _reader.SetHeader(typeof(TDtoObject));
        }

        #endregion Private Methods

        #region Public Methods and Operators

        public void Execute()
        {
            // A second call while a run is active throws instead of queuing.
            if (_isExecuting)
            {
                throw new Exception("Der CSV-Import läuft bereits!");
            }

            _isExecuting = true;

            if (_reader.RenewSession())
            {
                var cancellationTokenSource = new CancellationTokenSource();
                CsvImportProgress progress = new CsvImportProgress();
                // ExecuteProcessor builds the task unstarted, and it is handed to HandleTask below
                // together with the token source and the progress object.
                Task<Exception[]> task = ExecuteProcessor(cancellationTokenSource, progress);
                task.ContinueWith(task =>
                {
                    // On a fault, the aggregated exceptions are shown and then passed to Finally
                    // with success false. Otherwise the per-row exceptions are passed with success
                    // true, even when some rows failed.
                    if (task.IsFaulted)
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMultipleErrors(task.Exception);
                    }
                    // Runs on the UI context captured here, so Execute must be called from the UI
                    // thread.
                    CallFinally(task.IsFaulted ? task.Exception.InnerExceptions.ToArray() : task.Result, progress.CurrentValue, !task.IsFaulted);
                    // The flag is reset only after the Finally handlers have run.
                    _isExecuting = false;
                }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
                _messageWindowService.HandleTask(task, "CSV-Daten werden importiert...", "Bitte haben Sie ein wenig Geduld, während die CSV-Daten eingelesen und verarbeitet werden. Dieser Vorgang kann einige Zeit dauern.", true, cancellationTokenSource, progress, true);
            }
            else
            {
                // A failed session is reported through Finally with a count of 0, so callers
                // handle both outcomes in one place.
                CallFinally(new Exception[] { new Exception("Es konnte keine neue Session vom CsvReader erstellt werden!") }, 0, false);
                _isExecuting = false;
            }
        }

        private Task<Exception[]> ExecuteProcessor(CancellationTokenSource cancellationTokenSource, CsvImportProgress progress)
        {
            return new Task<Exception[]>(() =>
            {
                int current = 0;
                // The reader's field count is used as the total for the progress text, for example
                // "Verarbeite Zeile 3/120".
                int count = _reader.DataFields;
                progress.SetTotalItems(count);
                var thrownExceptions = new List<Exception>();
                IDictionary<string, string> dict;
                while ((dict = _reader.ReadAndGetNextItem()) != null)
                {
                    // Positions start at 1 for the first row read.
                    int position = ++current;
                    try
                    {
                        string progressText = $"Verarbeite Zeile {position}/{count}";
                        progress.IncrementProgress(progressText);

                        // A mapping failure throws and is caught below, while a handler failure
                        // comes back as a value. Both go into the list, so one bad row does not
                        // stop the import.
                        var ex = CallReadedTask(MapInObject(dict), position);
                        if (ex != null)
                        {
                            thrownExceptions.Add(ex);
                        }
                        // throw OperationCanceledException if cancelreaqsted
                        if (cancellationTokenSource.Token.IsCancellationRequested)
                        {
                            // Cancellation is checked only after a row finishes. The catch shows a
                            // message and breaks, so the task still completes normally with the
                            // exceptions gathered so far.
                            cancellationTokenSource.Token.ThrowIfCancellationRequested();
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        _messageWindowService.ShowMessage("Der CSV-Import wurde durch den Nutzer abgebrochen!", null, MessageBoxButton.OK, MessageBoxIcon.Information, false);
                        break;
                    }
                    catch (Exception exception)
                    {
                        thrownExceptions.Add(exception);
                    }
                }
                // Progress is forced to full even after a cancel.
                progress.UpdateProgress(count, count, "Import abgeschlossen");
                return thrownExceptions.ToArray();
            });
        }

        public string[] CurrentHeaders
        {
            get
            {
                return _reader.ExpectedHeaders.ToArray();
            }
        }

        public string[][] PreviewRows(int previewCount = PreviewCount)
        {
            if (_isExecuting)
            {
                throw new Exception("Der CSV-Import läuft bereits!");
            }
            _isExecuting = true;
            var rows = new List<string[]>();
            if (_reader.RenewSession())
            {
                string[] currentRow;
                // The row is read before the limit is checked, so with previewCount 5 a sixth row
                // is read and discarded.
                while ((currentRow = _reader.ReadAndGetNextRow()) != null && rows.Count < previewCount)
                {
                    rows.Add(currentRow);
                }
            }
            _isExecuting = false;
            return rows.ToArray();
        }

        public TDtoObject[] PreviewObjects(int previewCount = PreviewCount)
        {
            if (_isExecuting)
            {
                throw new Exception("Der CSV-Import läuft bereits!");
            }
            _isExecuting = true;
            var objects = new List<TDtoObject>();
            if (_reader.RenewSession())
            {
                IDictionary<string, string> mObject;
                // Same ordering as PreviewRows: one extra row is read once the limit is reached.
                while ((mObject = _reader.ReadAndGetNextItem()) != null && objects.Count < previewCount)
                {
                    objects.Add(MapInObject(mObject));
                }
            }
            _isExecuting = false;
            return objects.ToArray();
        }

        #endregion Public Methods and Operators

        #region Methods

        private void CallFinally(Exception[] exceptions, int count = 0, bool success = true)
        {
            Finally?.Invoke(this, new ObjectCsvImportFinallyEventArgs { Successful = success, Count = count, Exceptions = exceptions });
        }

        private Exception CallReadedTask(TDtoObject obj, int position)
        {
            try
            {
                // Because the delegate is multicast, an exception from one handler skips the
                // remaining handlers for this row.
                Readed?.Invoke(this, new ObjectCsvImportReadedEventArgs<TDtoObject> { Data = obj, Current = position });
            }
            catch (Exception ex)
            {
                return ex;
            }

            return null;

        }

        private TDtoObject MapInObject(IDictionary<string, string> values)
        {
            // TDtoObject needs a public parameterless constructor, or this throws.
            var mObject = (TDtoObject)Activator.CreateInstance(typeof(TDtoObject));
            foreach (PropertyInfo info in _properties)
            {
                // Only properties whose name is a key in the row are set, and the others keep
                // their default values.
                if (values.ContainsKey(info.Name))
                {
                    values.TryGetValue(info.Name, out var value);
                    // Convert.ChangeType turns "42" into 42 for an int property. An empty string
                    // for an int throws FormatException, and a Nullable target throws
                    // InvalidCastException.
                    var convertedValue = Convert.ChangeType(value, info.PropertyType);
                    info.SetValue(mObject, convertedValue);
                }
            }
            return mObject;
        }

        public bool RequestFile()
        {

            // Reopens the dialog until SetReader accepts a file or the user cancels, which returns
            // false.
            while (true)
            {
                using (var theDialog = new OpenFileDialog
                {
                    Title = "CSV-Datei auswählen",
                    Filter = "CSV - Datei (*.csv,*.txt) | *.csv;*.txt;"
                })
                {
                    if (theDialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    if (_reader.SetReader(theDialog.FileName))
                    {
                        return true;
                    }
                }
            }
        }

        #endregion Methods

        #region Implemented Interfaces

        #region IDisposable

        public void Dispose()
        {
            _reader?.Dispose();
        }

        #endregion IDisposable

        #endregion Implemented Interfaces
    }
}
