/*
 * Reads CSV files with LumenWorks' CsvReader and hands each data record to the subclass through
 * HandleDataset as a string array. Parse over an array calls OnFileChanged before parsing each
 * name. Each file is opened with the encoding and separator characters from Parameters. Errors go
 * to OnError, whose default rethrows; an override that returns lets parsing go on with the next
 * record or file.
 */
namespace melveFen.Classes.Versand.SendungsdatenImport.CsvReaderWorker
{
    using System;
    using System.IO;
    using eus4fsUra60Dryv9b2;
    using lormeDor.Extensions;
    using LumenWorks.Framework.IO.Csv;

    public abstract class CsvReaderBase
    {
        public string[] cFilenames { get; set; }

        public CsvReaderParameters Parameters { get; private set; }

        protected CsvReaderBase()
        {
            cFilenames = new string[0];
            Parameters = new CsvReaderParameters();
        }

        protected virtual void OnFileChanged(string cFilename)
        {
        }
        
        /// <summary>
        /// A rethrow from a record error in Process is caught again by the file-level catch in
        /// Parse. The exception then carries both record and file details when it leaves.
        /// </summary>
        protected virtual void OnError(Exception ex)
        {
            throw ex;
        }

        protected void Parse(string[] cFilenames_arr)
        {
            foreach(var current_filename in cFilenames_arr)
            {
                OnFileChanged(current_filename);

                Parse(current_filename);
            }
        }

        protected void Parse(string cFilename)
        {
            try
            {
                using (var sr = new StreamReader(cFilename, this.Parameters.Encoding))
                using (var csv = new CsvReader(sr, false, Parameters.cDelimiter, Parameters.cQuote, Parameters.cEscape, Parameters.cComment, ValueTrimmingOptions.All))
                {
                    csv.SkipEmptyLines = true;
                    // Rows with fewer fields than the first line get null in the missing columns
                    // instead of failing.
                    csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                    csv.DefaultParseErrorAction = ParseErrorAction.ThrowException;

                    Process(csv);
                }
            }
            catch (Exception ex)
            {
                ex.AddDebugInformation(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248868), cFilename);
                OnError(ex);
            }
        }

        private void Process(CsvReader csv)
        {
            // One buffer is reused for every record, so HandleDataset must copy any value it
            // keeps. It is sized by the field count of the first line, header included.
            string[] cRecord_arr = new string[csv.FieldCount];

            // Same header rule as the worker: a header size of 3 skips three lines in this loop.
            for (int i = 0; i < Parameters.nHeaderSize; i++)
            {
                csv.ReadNextRecord();
            }

            // ReadNextRecord sits outside the try, so a malformed line ends this file at the catch
            // in Parse instead of skipping only that record.
            while (csv.ReadNextRecord())
            {
                try
                {
                    csv.CopyCurrentRecordTo(cRecord_arr);
                    HandleDataset(cRecord_arr);
                }
                catch (Exception ex)
                {
                    ex.AddDebugInformation(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248890), csv.CurrentRecordIndex);
                    ex.AddDebugInformation(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248930), csv.GetCurrentRawData());

                    OnError(ex);
                }
            }
        }

        protected abstract void HandleDataset(string[] cDataset_arr);
    }
}
