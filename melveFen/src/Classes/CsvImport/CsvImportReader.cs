/*
 * Reads a delimited file with CsvHelper, using the delimiter, quote, escape, comment and encoding
 * from a CsvSettings object, and checks its header row against an expected column list. Expected
 * headers must be set through SetHeader before a file is opened. SetReader opens the file,
 * consumes the header and validates it. On any failure it shows a message window and returns
 * false. Rows are then pulled one at a time, as raw arrays or as case-insensitive dictionaries
 * keyed by header. Once a row has been read, RenewSession reopens the last file so reading starts
 * again at the first data row.
 */
using System.Globalization;
using CYLATRO.Infrastructure.Ioc;

namespace melveFen.Classes.CsvImport
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using CsvHelper;
    using CsvHelper.Configuration;

    public class CsvImportReader : IDisposable
    {
        private StreamReader _streamReader;
        private CsvReader _csvReader;
        private readonly CsvSettings _csvSettings;
        private string _lastFileName;
        /// <summary>
        /// Set by the first successful row read; until then RenewSession has nothing to rewind.
        /// </summary>
        private bool _canRenewFlag;
        private string[] _expectedHeaders;
        private string[] _currentRecord;

        public string[] AvailableHeaders
        {
            get;
            private set;
        }

        public string[] ExpectedHeaders
        {
            get
            {
                return _expectedHeaders;
            }
            // Assignments are ignored while a reader is open. SetHeader therefore calls Dispose
            // first, which nulls the reader so the new headers take effect.
            private set
            {
                if (IsReaderReady)
                {
                    return;
                }

                _expectedHeaders = value;
            }
        }

        private bool IsReaderReady => _csvReader != null;

        public bool CsvHasHeader => _csvHasHeader;
        
        /// <summary>
        /// Nothing in this class changes it, so files are always parsed with a header row.
        /// </summary>
        private bool _csvHasHeader = true;
        
        public CsvImportReader(CsvSettings csvSettings)
        {
            _csvSettings = csvSettings;
        }

        /// <summary>
        /// Counts every physical line through File.ReadLines, header and blank lines included: a
        /// header plus three rows gives 4.
        /// </summary>
        public int DataFields { get; private set; }

        public bool SetReader(string file)
        {
            try
            {
                // Closes any earlier stream and reader first, so reopening the same file does not
                // collide with a handle still held on it.
                Dispose();
                _lastFileName = file;

                if (_streamReader != null)
                {
                    Dispose();
                }

                DataFields = File.ReadLines(file).Count();
                var csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    HasHeaderRecord = _csvHasHeader,
                    Delimiter = _csvSettings.Delmiter.ToString(),
                    Quote = _csvSettings.Quote,
                    Escape = _csvSettings.Escape,
                    Comment = _csvSettings.Comment,
                    BadDataFound = args => { throw new BadDataException(args.Context); },
                    MissingFieldFound = (args) => { throw new CsvHelper.MissingFieldException(args.Context); },
                    HeaderValidated = null,
                    TrimOptions = TrimOptions.Trim,
                    IgnoreBlankLines = true,
                };
                _csvReader = new CsvReader(_streamReader = new StreamReader(file, _csvSettings.Encoding), csvConfig);
                // Read then ReadHeader consumes the first line as the header; HeaderRecord then
                // holds its trimmed names.
                _csvReader.Read();
                _csvReader.ReadHeader();
                _currentRecord = new string[_csvReader.Parser.Count];
                AvailableHeaders = _csvReader.HeaderRecord;
                // Validate throws a plain Exception, which the last catch shows through ShowError.
                Validate();
                return true;
            }
            catch (BadDataException ex)
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage(@"Die CSV-Datei passt nicht zu den gewählten Einstellungen."
                    , null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK
                    , CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                System.Diagnostics.Trace.WriteLine($"{ex.Message}\\n{ex.StackTrace}");
            }
            catch (CsvHelper.MissingFieldException ex)
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage($"Fehlendes Feld gefunden: {ex.Message}"
                    , null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK
                    , CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                System.Diagnostics.Trace.WriteLine($"{ex.Message}\\n{ex.StackTrace}");
            }
            catch (IOException ex)
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowMessage($"Die CSV-Datei konnte nicht gelesen werden. Eventuell greift eine andere Anwendung auf die Datei zu."
                    , null, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.OK
                    , CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Error, false);
                System.Diagnostics.Trace.WriteLine($"{ex.Message}\\n{ex.StackTrace}");
            }
            catch (Exception ex)
            {
                this.GetDependencyResolver().GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>().ShowError(ex);
                System.Diagnostics.Trace.WriteLine($"{ex.Message}\\n{ex.StackTrace}");
            }
            return false;
        }

        public bool RenewSession()
        {
            // Returns true without reopening when no file is known or no row has been read yet,
            // because the reader still sits right after the header.
            if (string.IsNullOrEmpty(_lastFileName) || !_canRenewFlag)
            {
                return true;
            }

            return SetReader(_lastFileName);
        }

        public void SetHeader(string[] header)
        {
            Dispose();
            ExpectedHeaders = header;
            if (!string.IsNullOrEmpty(_lastFileName))
            {
                SetReader(_lastFileName);
            }
        }

        public void SetHeader(Type type)
        {
            Dispose();
            // Uses the type's public property names, in reflection order, as the expected columns.
            ExpectedHeaders = type.GetProperties().Select(p => p.Name).ToArray();
            if (!string.IsNullOrEmpty(_lastFileName))
            {
                SetReader(_lastFileName);
            }
        }

        private void Validate()
        {
            if (ExpectedHeaders == null)
            {
                throw new Exception(
                    @"Vor dem Festlegen einer Datei muss der CSV-Header mit der Funktion EbayCsvImportReader:SetHeader(string[]) oder EbayCsvImportReader:SetHeader(Type) festgelegt werden!");
            }

            var errors = new List<string>();

            // The header column count must equal the expected count exactly: 5 expected and 6
            // found is an error.
            if (_csvReader.Parser.Count != ExpectedHeaders.Length)
            {
                errors.Add(
                    $"Headeranzahl muss mindestens {ExpectedHeaders.Length} sein! Vorgefunden: {_csvReader.Parser.Count}");
            }

            // Contains on a string array compares ordinally and case-sensitively, so "name" does
            // not match "Name".
            errors.AddRange(from expectedHeader in _expectedHeaders
                where !AvailableHeaders.Contains(expectedHeader)
                select $"Der CSV-Datei fehlt die Spalte {expectedHeader}");

            // All problems are gathered into one exception, with singular or plural wording
            // depending on how many there are.
            if (errors.Any())
            {
                throw new Exception(
                    $"Bei der Validierung der CSV-Datei {(errors.Count > 1 ? "sind mehrere" : "ist ein")} Fehler aufgetreten:\n\n{string.Join("\n", errors)}");
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (_streamReader != null)
            {
                _streamReader.Close();
            }
            // Nulling the reader makes IsReaderReady false, so row reads return null and
            // ExpectedHeaders can be set again.
            _csvReader?.Dispose();
            _csvReader = null;
        }

        #endregion

        public IDictionary<string, string> ReadAndGetNextItem()
        {
            // Returns null at the end of the file or when no reader is open.
            if (!IsReaderReady || !_csvReader.Read())
            {
                return null;
            }
            _canRenewFlag = true;
            var data = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            _currentRecord = _csvReader.Parser.Record;
            // Pairs the i-th file header with the i-th field for the first ExpectedHeaders.Length
            // columns, by position rather than by name. Add throws if two headers differ only in
            // case, because the dictionary ignores case.
            for (var i = 0; i < _expectedHeaders.Length; i++)
            {
                data.Add(AvailableHeaders[i], _currentRecord[i]);
            }
            return data;
        }
        
        public string[] ReadAndGetNextRow()
        {
            if (!IsReaderReady || !_csvReader.Read())
            {
                return null;
            }
            _canRenewFlag = true;
            // Returns the parser's record array itself, unchanged and without header mapping.
            _currentRecord = _csvReader.Parser.Record;
            return _currentRecord;
        }
    }
}
