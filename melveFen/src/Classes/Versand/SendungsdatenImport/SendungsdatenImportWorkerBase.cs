/*
 * Collects one result per CSV row: the tracking number, the shipping info, the shipping date and
 * an ID are read from columns chosen in ColumnMapping. DoWork clears the results, runs the base
 * worker and then calls AssignResults. AssignResults links each ID of the form "L<number>" to a
 * delivery note and each "V<number>" to a shipment, loading each kind in one batch lookup.
 * Subclasses read the linked data through Results.
 */
using System;
using System.Collections.Generic;
using melveFen.Classes.Versand.SendungsdatenImport.CsvReaderWorker;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Classes.Versand.SendungsdatenImport
{
    public class SendungsdatenImportWorkerBase : CsvReaderWorker.CsvReaderWorker
    {
        /// <summary>
        /// A column index that is negative or past the end of a row yields an empty string, not an
        /// exception.
        /// </summary>
        public readonly ColumnMapping ColumnMapping = new ColumnMapping();
        /// <summary>
        /// When empty, dates are parsed in the culture's general formats; otherwise they must match
        /// this exact format.
        /// </summary>
        public string cDatumsFormat { get; set; }
        public cylatroLogistik oLogistiker { get; set; }

        protected readonly List<SendungsdatenImportResult> oResults = new List<SendungsdatenImportResult>();
        /// <summary>
        /// Returns a new array on each call, but the result objects in it are the same ones the
        /// list holds.
        /// </summary>
        public SendungsdatenImportResult[] Results
        {
            get { return oResults.ToArray(); }
        }

        protected override void HandleDataset(string[] cDataset_arr)
        {
            oResults.Add(new SendungsdatenImportResult
                             {
                                 cTrackingNummer = GetSafe(cDataset_arr, ColumnMapping.nSpalteTrackingNummer),
                                 cVersandInfo = GetSafe(cDataset_arr, ColumnMapping.nSpalteVersandInfo),
                                 dVersandDatum = ParseDatum(GetSafe(cDataset_arr, ColumnMapping.nSpalteVersandDatum)),
                                 cId = GetSafe(cDataset_arr, ColumnMapping.nSpalteId)
                             });
        }

        /// <summary>
        /// Returns null for an empty value or one that does not parse. With a format set,
        /// whitespace around the value is allowed and the time is taken as local.
        /// </summary>
        private DateTime? ParseDatum(string cVersandDatum)
        {
            DateTime? returnDateTime = null;
            if (!String.IsNullOrEmpty(cVersandDatum))
            {
                DateTime oResultDateTime;
                if (String.IsNullOrEmpty(cDatumsFormat))
                {
                    if (DateTime.TryParse(cVersandDatum, out oResultDateTime))
                        returnDateTime = oResultDateTime;

                }
                else
                {
                    if (DateTime.TryParseExact(cVersandDatum, cDatumsFormat, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces | System.Globalization.DateTimeStyles.AssumeLocal, out oResultDateTime))
                        returnDateTime = oResultDateTime;
                }
            }
            return returnDateTime;
        }

        protected override object DoWork()
        {
            // Clearing first stops a second run from adding its rows to those of the previous run.
            oResults.Clear();

            base.DoWork();

            AssignResults();

            return null;
        }

        private void AssignResults()
        {
            // get lieferscheine
            var lieferscheinIds = oResults.Where(oResult => oResult.cId.StartsWith("L"))
                                          .Select(oResult => SafeIntParse(oResult.cId.Substring(1)));

            var lieferscheine = cylatroLieferscheinList.FindByPK(lieferscheinIds);

            foreach (var oLieferschein in lieferscheine)
            {
                // The ID is rebuilt from the loaded key and compared exactly, so "L007" parses to
                // 7 but is not linked, because the rebuilt ID is "L7".
                var cLieferscheinId = String.Concat("L", oLieferschein.kLieferschein);

                // Every row with the same ID gets the same note, so duplicate rows all end up
                // linked.
                foreach (var oResult in oResults)
                {
                    if (String.Equals(oResult.cId, cLieferscheinId))
                    {
                        oResult.oLieferschein = oLieferschein;
                    }
                }
            }

            // get versand
            {
                var versandIds = oResults.Where(oResult => oResult.cId.StartsWith("V"))
                                         .Select(oResult => SafeIntParse(oResult.cId.Substring(1)));

                var versandList = cylatroVersandList.FindByVersand(versandIds);

                foreach (var oVersand in versandList)
                {
                    var cVersandId = String.Concat("V", oVersand.kVersand);

                    foreach (var oResult in oResults)
                    {
                        if (String.Equals(oResult.cId, cVersandId))
                        {
                            oResult.oVersand = oVersand;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives 0 for empty, non-numeric or out-of-range text.
        /// </summary>
        protected static int SafeIntParse(string cValue)
        {
            int nResult;

            if (int.TryParse(cValue, out nResult))
            {
                return nResult;
            }

            return 0;
        }

        private static string GetSafe(string[] cDataset, int nIndex)
        {
            if (nIndex < 0 || nIndex >= cDataset.Length)
                return String.Empty;
            return cDataset[nIndex];
        }
    }
}
