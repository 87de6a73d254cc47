using System;
using System.Globalization;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;
using melveFen.Forms.Ebay.Resources;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    /// <summary>
    /// Reads the file of the listing import's "Zuordnung per CSV": two columns, the listing's key on eBay and the Wawi's
    /// article number, one mapping a row. The first column's header says once for the whole file what the key is: "SKU"
    /// the listings' SKU, "ItemID" their eBay number (any other: <see cref="MappingType.None"/>). The separator is the
    /// file's own (detected).
    /// </summary>
    public sealed class EbayLeecherCsvReader : IDisposable
    {
        private readonly StreamReader _streamReader;
        private readonly CsvReader _csvReader;

        public EbayLeecherCsvReader(string fileName)
        {
            _streamReader = new StreamReader(fileName);
            _csvReader = new CsvReader(_streamReader, new CsvConfiguration(CultureInfo.InvariantCulture) { DetectDelimiter = true });

            string[] header = _csvReader.Read() && _csvReader.ReadHeader() ? _csvReader.HeaderRecord : new string[0];

            if (header.Length != 2)
            {
                Dispose();
                throw new Exception(EbayResources.EbayLeecherCsvReader_EbayLeecherCsvReader_
                    + string.Format(EbayResources.EbayLeecherCsvReader_EbayLeecherCsvReader_Headeranzahl_muss_2_sein__Vorgefunden___0_, header.Length));
            }

            string key = header[0].Trim();
            MappingType = string.Equals(key, "SKU", StringComparison.OrdinalIgnoreCase) ? MappingType.Sku
                : string.Equals(key, "ItemID", StringComparison.OrdinalIgnoreCase) ? MappingType.ItemId
                : MappingType.None;
        }

        /// <summary>What the first column holds, by its header.</summary>
        public MappingType MappingType { get; }

        /// <summary>The current row's key on eBay (SKU or eBay number).</summary>
        public string CurrentEbayValue => _csvReader.GetField(0)?.Trim();

        /// <summary>The current row's article number in the Wawi.</summary>
        public string CurrentArtikelNummerWawi => _csvReader.GetField(1)?.Trim();

        /// <summary>Moves to the next row; false at the file's end.</summary>
        public bool ReadNextRecord()
        {
            return _csvReader.Read();
        }

        public void Dispose()
        {
            _csvReader.Dispose();
            _streamReader.Dispose();
        }
    }
}
