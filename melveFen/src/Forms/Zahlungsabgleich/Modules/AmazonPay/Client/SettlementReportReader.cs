/*
 * Downloads an Amazon Pay settlement report and reads its rows as SettlementEntry values with
 * CsvHelper. The constructor fetches the whole document into memory and fixes the CSV dialect.
 * GetSettlementEntries checks and skips the report's five-line preamble on the same StreamReader,
 * then lets CsvHelper read the header row and map each following row through SettlementEntryMap.
 * Dates and amounts go through custom converters, with amounts using the culture passed in.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.Converter;
using DecimalConverter = melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client.Converter.DecimalConverter;
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client
{
    /// <summary>
    /// One settlement row, filled by CsvHelper through SettlementEntryMap by column name.
    /// </summary>
    internal struct SettlementEntry
    {
        // TransactionPostedDate

        public DateTime TransactionPostedDate { get; set; }

        // SettlementId

        public string SettlementId { get; set; }

        // AmazonTransactionId

        public string AmazonTransactionId { get; set; }

        // SellerReferenceId

        public string SellerReferenceId { get; set; }

        // TransactionType

        public SettlementEntryTransactionType TransactionType { get; set; }

        /// <summary>
        /// Raw text of the TransactionType column, kept alongside the converted enum value.
        /// </summary>
        public string TransactionTypeText { get; set; }

        // AmazonOrderReferenceId

        public string AmazonOrderReferenceId { get; set; }

        // SellerOrderId

        public string SellerOrderId { get; set; }

        // StoreName

        public string StoreName { get; set; }

        // CurrencyCode

        public string CurrencyCode { get; set; }

        // TransactionDescription

        public string TransactionDescription { get; set; }

        // TransactionAmount

        public decimal TransactionAmount { get; set; }

        // TransactionPercentageFee

        public decimal TransactionPercentageFee { get; set; }

        // TransactionFixedFee

        public decimal TransactionFixedFee { get; set; }

        // TotalTransactionFee

        public decimal TotalTransactionFee { get; set; }

        // NetTransactionAmount

        public decimal NetTransactionAmount { get; set; }
    }

    internal sealed class SettlementEntryMap : ClassMap<SettlementEntry>
    {
        public SettlementEntryMap(System.Globalization.CultureInfo cultureInfo)
        {
            var decimalConverter = new DecimalConverter(cultureInfo);

            // Columns are matched by header name, not position.
            Map(m => m.TransactionPostedDate).Name("TransactionPostedDate").TypeConverter<LocalDateTimeConverter>();

            Map(m => m.SettlementId).Name("SettlementId");
             
            Map(m => m.AmazonTransactionId).Name("AmazonTransactionId");
            
            Map(m => m.SellerReferenceId).Name("SellerReferenceId");

            // The same TransactionType column is mapped twice: once through the converter into the
            // enum, and once as plain text.
            Map(m => m.TransactionType).Name("TransactionType").TypeConverter<TransactionTypeConverter>();
            
            Map(m => m.TransactionTypeText).Name("TransactionType");

            Map(m => m.AmazonOrderReferenceId).Name("AmazonOrderReferenceId");
            
            Map(m => m.SellerOrderId).Name("SellerOrderId");
            
            Map(m => m.StoreName).Name("StoreName");
            
            Map(m => m.CurrencyCode).Name("CurrencyCode");
            
            Map(m => m.TransactionDescription).Name("TransactionDescription");
            
            // One DecimalConverter built from the given culture serves all five amount columns.
            Map(m => m.TransactionAmount).Name("TransactionAmount").TypeConverter(decimalConverter);
            
            Map(m => m.TransactionPercentageFee).Name("TransactionPercentageFee").TypeConverter(decimalConverter);
            
            Map(m => m.TransactionFixedFee).Name("TransactionFixedFee").TypeConverter(decimalConverter);
            
            Map(m => m.TotalTransactionFee).Name("TotalTransactionFee").TypeConverter(decimalConverter);
            
            Map(m => m.NetTransactionAmount).Name("NetTransactionAmount").TypeConverter(decimalConverter);
        }
    }

    internal sealed class SettlementReportReader : ISettlementReportReader, IDisposable
    {
        private MemoryStream _stream;

        public SettlementReportReader(string url, CultureInfo cultureInfo)
        {
            // The download is synchronous in the constructor, so a failing URL throws from the
            // constructor itself.
            using (var client = new WebClient())
            {
                Content = client.DownloadData(url);

                _stream = new MemoryStream(Content);

                _cultureInfo = cultureInfo;

                // Comma-separated, quote-escaped, LF line endings, with a header row; Validate
                // checks these settings before any reading.
                _config = new CsvConfiguration(_cultureInfo)
                {
                    NewLine = "\n",
                    HasHeaderRecord = true,
                    Delimiter = ",",
                    Escape = '"',
                    Quote = '"'
                };
                
                _config.Validate();
            }
        }

        public byte[] Content { get; set; }

        private CultureInfo _cultureInfo;
        private CsvConfiguration _config;

        /// <summary>
        /// An iterator: nothing is read until enumeration starts, and disposing the StreamReader at
        /// the end also disposes the memory stream.
        /// </summary>
        public IEnumerable<SettlementEntry> GetSettlementEntries()
        {
            using (var reader = new StreamReader(_stream))
            using (var csv = new CsvReader(reader, _config))
            {
                csv.Context.RegisterClassMap(new SettlementEntryMap(_cultureInfo));

                // The preamble is consumed from the StreamReader before CsvReader reads anything,
                // so CsvHelper's first row is the column header that ReadHeader takes.
                ReadSettlementReportInformations(reader);
                    
                csv.Read();
                csv.ReadHeader();
                
                while (csv.Read())
                {
                    yield return csv.GetRecord<SettlementEntry>();
                }
            }
        }

        private void ReadSettlementReportInformations(StreamReader reader)
        {
            var line = reader.ReadLine();
            
            // Trimming whitespace, then quotes and commas, lets a line like "Amazon Payments
            // Advanced",,, match. A missing line yields null and fails the check.
            if(line?.Trim().Trim('"', ',') != "Amazon Payments Advanced")
                throw new Exception("Invalid settlement report format: Invalid header line 0");
                
            line = reader.ReadLine();
            
            if(line?.Trim().Trim('"', ',') != "Settlement Report")
                throw new Exception("Invalid settlement report format: Invalid header line 1");

            // Three more preamble lines are skipped unread, so the column header is expected on
            // the sixth line.
            SkipLines(reader, 3);
        }

        private void SkipLines(StreamReader reader, int count)
        {
            for (int i = 0; i < count; i++)
                reader.ReadLine();
        }

        public void Dispose()
        {
            _stream?.Dispose();
        }
    }
}
