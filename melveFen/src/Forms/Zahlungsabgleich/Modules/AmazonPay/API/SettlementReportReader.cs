/*
 * Downloads an Amazon Pay settlement report into memory, checks and skips its preamble, and turns
 * each CSV data row into a SettlementEntry. The constructor has to run SkipLines before it creates
 * the CsvReader, so that the header row the reader takes is the transaction table's header and not
 * the preamble. Column positions are looked up once by name from _filters. GetSettlementEntries
 * then reads fields through ValueAt in that same order. Dispose releases the CSV reader, the
 * stream reader and the stream.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using LumenWorks.Framework.IO.Csv;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
    public sealed class SettlementReportReader : IDisposable
    {
        /// <summary>
        /// _indices[i] is the header position of _filters[i], or -1 when that column is absent.
        /// </summary>
        private readonly int[] _indices;
        private readonly CsvReader _reader;

        private readonly CultureInfo _culture;

        /// <summary>
        /// Order matters: position i here matches the i-th field argument passed to
        /// SettlementEntry.
        /// </summary>
        private readonly string[] _filters = new[]
        {
            "SettlementID",
            "TransactionDate",
            "Type",
            "Value",
            "OtherAmountCurrency",
            "FulfillmentModelType",
            "AmazonOrderID",
            "Tax",
            "Principal",
            "Shipping",
            "CouponRedemptionFee",
            "Commission",
            "FixedClosingFee",
            "RefundCommission",
            "VariableClosingFee"
        };

        private readonly Stream _stream;
        private readonly StreamReader _streamReader;

        /// <summary>
        /// Reads a settlement report from Amazon supplied via the given url.
        /// </summary>
        /// <param name="url">The download url of the settlement report.</param>
        internal SettlementReportReader(string url, CultureInfo cultureInfo)
        {
            // The whole report is downloaded before parsing, and the WebClient is disposed right
            // away; a failed download throws from the constructor.
            using (var webClient = new WebClient())
            {
                var data = webClient.DownloadData(url);
                _stream = new MemoryStream(data);
            }

            _culture = cultureInfo;

            _streamReader = new StreamReader(_stream);
            SkipLines();
            // The true argument makes CsvReader treat the first line it reads as the header row.
            _reader = new CsvReader(_streamReader, true);
            _indices = Indices(_reader.GetFieldHeaders());
        }

        public IEnumerable<SettlementEntry> GetSettlementEntries()
        {
            if (_reader.EndOfStream)
            {
                yield break;
            }

            while (_reader.ReadNextRecord())
            {
                // Arguments follow _filters order, so ValueAt(3) is the Value column and
                // ValueAt(6) is AmazonOrderID.
                yield return new SettlementEntry(
                    ValueAt(0),
                    ValueAt(1),
                    ValueAt(2),
                    ValueAt(3),
                    ValueAt(4),
                    ValueAt(5),
                    ValueAt(6),
                    ValueAt(7),
                    ValueAt(8),
                    ValueAt(9),
                    ValueAt(10),
                    ValueAt(11),
                    ValueAt(12),
                    ValueAt(13),
                    ValueAt(14),
                    _culture);
            }
        }

        private void SkipLines()
        {
            // Whitespace, commas and quotes are trimmed, so a line such as "SettlementData",,
            // still matches; a null line from a short stream fails the check.
            var line = _streamReader.ReadLine()?.Trim().Trim(',', '"');
            if (line != "SettlementData")
            {
                throw new Exception("Expected Settlement Data row");
            }
            
            line = _streamReader.ReadLine()?.Trim().Trim(',', '"');
            if (line != "SettlementID")
            {
                throw new Exception("Expected Settlement ID row");
            }
            
            // These three lines are skipped without any checks, so the table header must follow
            // them directly.
            _streamReader.ReadLine();//summary header
            _streamReader.ReadLine();//summary data
            _streamReader.ReadLine();//empty line
        }

        private int[] Indices(string[] headers)
        {
            return _filters.Select(item => IndexOf(item.Trim(), headers)).ToArray();
        }


        private int IndexOf(string value, string[] headers)
        {
            for (var i = 0; i < headers.Length; i++)
            {
                // Matching ignores case, so Type against headers [settlementid, type] returns 1.
                if (string.Equals(value, headers[i], StringComparison.InvariantCultureIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }

        private string ValueAt(int index)
        {
            // A missing column yields an empty string instead of throwing.
            return _indices[index] >= 0 ? _reader[_indices[index]] : string.Empty;
        }

        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            _reader?.Dispose();
            _streamReader?.Dispose();
            _stream?.Dispose();
        }
    }
}
