/*
 * Event data derived from EventArgs that carries one dataset as an array of strings.
 */
using System;


namespace melveFen.Classes.Versand.SendungsdatenImport.CsvReaderWorker {
    internal class CsvReaderWorkerNewDatasetEventArgs : EventArgs {
        public string[] cDataset_arr { get; private set; }

        /// <summary>
        /// Stores the array reference as passed, without copying, and accepts null.
        /// </summary>
        public CsvReaderWorkerNewDatasetEventArgs(string[] cDataset_arr) {
            this.cDataset_arr = cDataset_arr;
        }
    }
}
