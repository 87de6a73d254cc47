namespace melveFen.Classes.Versand.SendungsdatenImport
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using CsvReaderWorker;
    using eus4fsUra60Dryv9b2;
    using prireTec.classes.solsaTec;

    /// <summary>
    /// Read sendungsdaten from a csv file.
    /// </summary>
    public class SendungsdatenImportReader : CsvReaderBase
    {
        /// <summary>
        /// Gets the column mapping.
        /// </summary>
        public readonly ColumnMapping ColumnMapping = new ColumnMapping();

        /// <summary>
        /// Gets or sets the date time format used to parse DateTime-Strings.
        /// </summary>
        public string cDatumsFormat { get; set; }

        /// <summary>
        /// Gets the imported sendungsdaten.
        /// </summary>
        public SendungsdatenImportResult[] Results
        {
            get
            {
                return oResults.ToArray();
            }
        }

        /// <summary>
        /// The results
        /// </summary>
        protected readonly List<SendungsdatenImportResult> oResults = new List<SendungsdatenImportResult>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SendungsdatenImportReader"/> class.
        /// </summary>
        /// <param name="oVorlage">The import template.</param>
        public SendungsdatenImportReader(cylatroSendungsdatenimportvorlage oVorlage)
        {
            // Only the first character of the template delimiter is used; an empty one falls back
            // to a comma.
            Parameters.cDelimiter = string.IsNullOrEmpty(oVorlage.cTrennzeichen) ? ',' : oVorlage.cTrennzeichen[0];
            Parameters.nHeaderSize = oVorlage.nKopfzeilen;

            // Template columns are 1-based and 0 means unused, so column 3 becomes index 2; unset
            // columns keep the ColumnMapping default.
            if (oVorlage.nSpalteTrackingNummer > 0)
            {
                this.ColumnMapping.nSpalteTrackingNummer = oVorlage.nSpalteTrackingNummer - 1;
            }

            if (oVorlage.nSpalteId > 0)
            {
                this.ColumnMapping.nSpalteId = oVorlage.nSpalteId - 1;
            }

            if (oVorlage.nSpalteVersandDatum > 0)
            {
                this.ColumnMapping.nSpalteVersandDatum = oVorlage.nSpalteVersandDatum - 1;
            }

            if (oVorlage.nSpalteVersandInfo > 0)
            {
                this.ColumnMapping.nSpalteVersandInfo = oVorlage.nSpalteVersandInfo - 1;
            }

            cDatumsFormat = oVorlage.cDatumsFormat;
        }
        
        /// <summary>
        /// Handles the dataset.
        /// </summary>
        /// <param name="cDataset_arr">The string array of a dataset..</param>
        protected override void HandleDataset(string[] cDataset_arr)
        {
            // Missing or out-of-range columns give empty strings, so cId is never null and Status
            // can always run its regex.
            var result = new SendungsdatenImportResult
            {
                cTrackingNummer = GetValue(cDataset_arr, ColumnMapping.nSpalteTrackingNummer),
                cVersandInfo = GetValue(cDataset_arr, ColumnMapping.nSpalteVersandInfo),  
                dVersandDatum = ParseDatum(GetValue(cDataset_arr, ColumnMapping.nSpalteVersandDatum)),  
                cId = GetValue(cDataset_arr, ColumnMapping.nSpalteId)
            };
            // Rows are kept even if the ID is invalid, so the review list shows every line of the
            // file with its status.
            oResults.Add(result);
        }

        /// <summary>
        /// Read the specified file.
        /// </summary>
        /// <param name="cFilename">The file name.</param>
        public void Read(string cFilename)
        {
            // Results are cleared on every Read, so reading several files must go through the
            // array overload to keep all rows together.
            Init();

            Parse(cFilename);

            // Database matching runs once after all rows are in, so there is one query for
            // delivery notes and one for shipments instead of one per row.
            CheckFile();
        }

        /// <summary>
        /// Read the specified files.
        /// </summary>
        /// <param name="cFilenames_arr">The file names.</param>
        public void Read(string[] cFilenames_arr)
        {
            Init();

            Parse(cFilenames_arr);

            CheckFile();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            oResults.Clear();
        }

        /// <summary>
        /// Checks the file.
        /// </summary>
        private void CheckFile()
        {
            // The ID is a one-character prefix followed by the number, so Substring(1) keeps only
            // the numeric part; non-numeric text becomes 0 through ParseInt.
            var lieferIds = oResults
                .Where(r => r.cId.StartsWith(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248972)))
                .Select(r => ParseInt(r.cId.Substring(1)));
            var lieferscheine = cylatroLieferscheinList.FindByPK(lieferIds);
            foreach (var lieferschein in lieferscheine)
            {
                var cLieferId = eSTtrkpk2xnMmkLUTv.eHJNYN113(1248960) + lieferschein.kLieferschein;
                // Every row with the same ID gets the same object, so duplicate IDs in a file all
                // show as found.
                foreach (var result in oResults)
                {
                    // The comparison is exact and ordinal, so an ID written with leading zeros or
                    // a different case does not match even though the key lookup found the record.
                    if (string.Equals(result.cId, cLieferId))
                    {
                        result.oLieferschein = lieferschein;
                    }
                }
            }

            var versandIds = oResults
                .Where(r => r.cId.StartsWith(eSTtrkpk2xnMmkLUTv.eHJNYN113(1248978)))
                .Select(r => ParseInt(r.cId.Substring(1)));
            var versaende = cylatroVersandList.FindByVersand(versandIds);
            foreach (var versand in versaende)
            {
                var cVersandId = eSTtrkpk2xnMmkLUTv.eHJNYN113(1248966) + versand.kVersand;
                foreach (var result in oResults)
                {
                    if (string.Equals(result.cId, cVersandId))
                    {
                        result.oVersand = versand;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the int.
        /// </summary>
        /// <param name="cValue">The value.</param>
        private static int ParseInt(string cValue)
        {
            int nValue;
            // Never throws; unparsable or overflowing text gives 0.
            if (!int.TryParse(cValue, out nValue))
            {
                return 0;
            }

            return nValue;
        }

        /// <summary>
        /// Gets the value of the dataset at the index given in the columnMapping
        /// </summary>
        /// <param name="cDataset_arr">The dataset.</param>
        /// <param name="nIndex">The index.</param>
        private static string GetValue(string[] cDataset_arr, int nIndex)
        {
            if (nIndex >= 0 && nIndex < cDataset_arr.Length)
            {
                // The reader replaces missing fields with null, and this turns them into empty
                // strings.
                return cDataset_arr[nIndex] ?? string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Parses the string value into a DateTime? value.
        /// </summary>
        /// <param name="cValue">The value.</param>
        private DateTime? ParseDatum(string cValue)
        {
            DateTime? dDatum = null;

            if (!string.IsNullOrEmpty(cValue))
            {
                DateTime dzDatum;
                // Without a template format the current culture decides, so the same file can give
                // different dates on machines with different regional settings.
                if (string.IsNullOrEmpty(cDatumsFormat))
                {
                    if (DateTime.TryParse(cValue, out dzDatum))
                    {
                        dDatum = dzDatum;
                    }
                }
                else
                {
                    // Whitespace anywhere is tolerated, and a value that does not match the format
                    // gives null rather than an error, so the row stays importable without a date.
                    if (DateTime.TryParseExact(cValue, cDatumsFormat, CultureInfo.CurrentCulture, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite | DateTimeStyles.AssumeLocal, out dzDatum))
                    {
                        dDatum = dzDatum;
                    }
                }
            }

            return dDatum;
        }
    }
}
