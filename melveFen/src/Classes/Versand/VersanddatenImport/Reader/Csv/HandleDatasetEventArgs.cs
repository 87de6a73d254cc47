using System;

namespace melveFen.Classes.Versand.VersanddatenImport.Reader.Csv
{
    /// <summary>
    /// Ein gelesener Datensatz einer CSV-Datei: seine Felder in der Reihenfolge der Spalten.
    /// </summary>
    public class HandleDatasetEventArgs : EventArgs
    {
        public HandleDatasetEventArgs(string[] dataset)
        {
            Dataset = dataset;
        }

        public string[] Dataset { get; }
    }
}
