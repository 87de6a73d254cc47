/*
 * Background-worker form of the CSV reading: DoWork walks cFilenames in order, reports progress
 * and parses each file with the same CsvReader settings as CsvReaderBase, passing each record to
 * HandleDataset. Failures go to OnError with details stored in the exception's Data. After a
 * record error, the next record follows if OnError returns. A file-level error is always rethrown,
 * which stops the remaining files.
 */
namespace melveFen.Classes.Versand.SendungsdatenImport.CsvReaderWorker
{
    using System;
    using System.IO;
    using eus4fsUra60Dryv9b2;
    using lormeDor.Extensions;
    using LumenWorks.Framework.IO.Csv;

    public abstract class CsvReaderWorker : Worker.WorkerBase
    {
        public string[] cFilenames { get; set; }

        public CsvReaderParameters Parameters { get; private set; }

        protected CsvReaderWorker()
        {
            cFilenames = new string[0];
            Parameters = new CsvReaderParameters();
        }

        /// <summary>
        /// Public entry points that forward to WorkerBase.
        /// </summary>
        public void RunWorker()
        {
            base.RunWorker();
        }

        public void RunWorkerAsync()
        {
            base.RunWorkerAsync();
        }

        protected override object DoWork()
        {
            ReportProgress(0);

            for (int i = 0; i < cFilenames.Length; i++)
            {
                var cFilename = cFilenames[i];

                // Progress is reported before each file using integer division. With 4 files it
                // reports 0, 25, 50 and 75, then 100 after the loop. With no files it reports only
                // 0 and 100.
                ReportProgress(i * 100 / cFilenames.Length, cFilename);

                Parse(cFilename);
            }

            ReportProgress(100);

            return null;
        }

        private void Parse(string cFilename)
        {
            try
            {
                using (var sr = new StreamReader(cFilename, this.Parameters.Encoding))
                using (var csv = new CsvReader(sr, false, Parameters.cDelimiter, Parameters.cQuote, Parameters.cEscape, Parameters.cComment, ValueTrimmingOptions.All))
                {
                    csv.SkipEmptyLines = true;
                    csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                    csv.DefaultParseErrorAction = ParseErrorAction.ThrowException;

                    Process(csv);
                }
            }
            catch (Exception ex)
            {
                ex.Data.Add(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248776), cFilename);
                OnError(ex);

                // Rethrows after OnError, whatever OnError does, so one unreadable or malformed
                // file ends DoWork.
                throw;
            }
        }

        private void Process(CsvReader csv)
        {
            string[] cRecord_arr = new string[csv.FieldCount];

            // Starts at 0, so this loop skips nHeaderSize lines; a header size of 0 skips
            // nothing here.
            for (int i = 0; i < Parameters.nHeaderSize; i++)
            {
                csv.ReadNextRecord();
            }

            while (csv.ReadNextRecord())
            {
                try
                {
                    csv.CopyCurrentRecordTo(cRecord_arr);
                    HandleDataset(cRecord_arr);
                }
                catch (Exception ex)
                {
                    // Each Data.Add has its own empty catch. A failing add, such as a key already
                    // present or raw data that cannot be read, then never replaces the exception
                    // passed to OnError.
                    try
                    {
                        ex.Data.Add(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248798), csv.CurrentRecordIndex);
                    }
                    catch
                    {
                    }
                    try
                    {
                        ex.Data.Add(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248838), csv.GetCurrentRawData());
                    }
                    catch
                    {
                    }

                    OnError(ex);
                }
            }
        }

        protected abstract void HandleDataset(string[] cDataset_arr);
    }
}
