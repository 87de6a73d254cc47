/*
 * Scans the rows delivered by the CSV reader base class to find how many leading header rows there
 * are, which column holds an all-digit order id and which holds a parsable shipping date. DoWork
 * resets this state before the base reads the file. HandleDataset runs for each row, keeps a copy
 * of it for a preview and updates the detected columns.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using melveFen.Classes.Versand.SendungsdatenImport.CsvReaderWorker;

namespace melveFen.Classes.Versand.SendungsdatenImport
{
    class AutomatischeErkennungWorker : CsvReaderWorker.CsvReaderWorker
    {
        private const int COLUMN_NOT_FOUND = -1;
        /// <summary>
        /// Marks the date column as switched off after rows disagreed; HandleDataset then stops
        /// looking for it.
        /// </summary>
        private const int NOT_DECIDABLE = -2;

        private readonly List<string[]> rows;

        public AutomatischeErkennungWorker()
        {
            rows = new List<string[]>();
        }

        public int nHeaderSize { get; private set; }

        public int nSpalteId { get; private set; }

        public int nSpalteVersanddatum { get; private set; }

        public string[][] Data { get { return rows.ToArray(); } }

        protected override object DoWork()
        {
            nHeaderSize = 0;
            nSpalteId = COLUMN_NOT_FOUND;
            nSpalteVersanddatum = COLUMN_NOT_FOUND;
            rows.Clear();

            return base.DoWork();
        }

        protected override void HandleDataset(string[] cDataset_arr)
        {
            string[] cData = new string[cDataset_arr.Length];
            Array.Copy(cDataset_arr, cData, cDataset_arr.Length);
            rows.Add(cData); // speichere Datenpaket fuer die Vorschau

            // The first cell made only of digits counts as the id, e.g. cells {"Kunde","4711","x"}
            // give 1.
            var kIdSpalte = Array.FindIndex(cDataset_arr, (cItem => Regex.IsMatch(cItem, @"^\d+$")));
            if(kIdSpalte != nSpalteId && nSpalteId != COLUMN_NOT_FOUND)
            {
                // Unterschiedliche kundenauftragIds werden explizit nicht unterstützt
                throw new Exception("Eindeutige Erkennung der Kundenauftrags-Id-Spalte nicht möglich.");
            }

            // Rows without an id count as header only until an id column is known; after that, the
            // -1 differs from the known column and throws above.
            if (kIdSpalte < 0)
            {
                // es gibt Zeilen ohne Id davor --> Dateikopf
                nHeaderSize++;
                return;
            }

            nSpalteId = kIdSpalte;

            if (nSpalteVersanddatum != NOT_DECIDABLE)
            {
                // Automatikerkennung des Versanddatums
                DateTime dDummy;
                // A row without a date stores -1, which again counts as not yet found, so a later
                // row can still set the column.
                var kDatumSpalte = Array.FindIndex(cDataset_arr, (cItem => DateTime.TryParse(cItem, out dDummy)));

                if(kDatumSpalte != nSpalteVersanddatum && nSpalteVersanddatum != COLUMN_NOT_FOUND)
                {
                    // Unterschiedliche Versanddatumsspalte werden explizit nicht unterstützt, 
                    // sobald eine Datei auffällt, wird die Funktion deaktiviert
                    nSpalteVersanddatum = NOT_DECIDABLE;
                    return;
                }

                nSpalteVersanddatum = kDatumSpalte;
            }
        }
    }
}
