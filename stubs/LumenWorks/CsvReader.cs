// Stand-in for LumenWorks' CSV reader (not served by NuGet): reads delimited records from a text, field by field, with
// quoted fields (the quote doubled or escaped inside), comment lines and trimming; only the members the program uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader _reader;
        private readonly char _delimiter;
        private readonly char _quote;
        private readonly char _escape;
        private readonly char _comment;
        private readonly ValueTrimmingOptions _trimming;
        private string[] _current;
        private string[] _buffered;
        private string _raw;
        private int _fieldCount = -1;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, char comment, ValueTrimmingOptions trimmingOptions)
        {
            _reader = reader ?? throw new ArgumentNullException(nameof(reader));
            _delimiter = delimiter;
            _quote = quote;
            _escape = escape;
            _comment = comment;
            _trimming = trimmingOptions;
            if (hasHeaders)
                ReadNextRecord();
            CurrentRecordIndex = -1;
        }

        public bool SkipEmptyLines { get; set; } = true;

        public MissingFieldAction MissingFieldAction { get; set; }

        public ParseErrorAction DefaultParseErrorAction { get; set; } = ParseErrorAction.ThrowException;

        /// <summary>The index of the current record, from 0.</summary>
        public long CurrentRecordIndex { get; private set; } = -1;

        /// <summary>The number of fields: that of the first record.</summary>
        public int FieldCount
        {
            get
            {
                if (_fieldCount < 0)
                {
                    _buffered = ReadRecord(out _raw);
                    _fieldCount = _buffered == null ? 0 : _buffered.Length;
                }
                return _fieldCount;
            }
        }

        public bool ReadNextRecord()
        {
            string[] record = _buffered ?? ReadRecord(out _raw);
            _buffered = null;
            if (record == null)
            {
                _current = null;
                return false;
            }
            if (_fieldCount < 0)
                _fieldCount = record.Length;
            // A record longer than the first one is kept as it is under any action but
            // ThrowException, whereas LumenWorks raises its ParseError event under RaiseEvent or
            // skips the record under AdvanceToNextLine.
            if (record.Length > _fieldCount && DefaultParseErrorAction == ParseErrorAction.ThrowException)
                throw new MalformedCsvException("The record " + (CurrentRecordIndex + 1) + " has more than " + _fieldCount + " fields.");
            _current = record;
            CurrentRecordIndex++;
            return true;
        }

        /// <summary>Copies the current record's fields; missing ones as the MissingFieldAction says.</summary>
        public void CopyCurrentRecordTo(string[] array)
        {
            if (_current == null)
                throw new InvalidOperationException("No current record.");
            // A field missing under ParseError throws a plain MalformedCsvException here, where
            // LumenWorks throws its derived MissingFieldCsvException.
            for (int i = 0; i < array.Length; i++)
            {
                if (i < _current.Length)
                    array[i] = _current[i];
                else if (MissingFieldAction == MissingFieldAction.ReplaceByNull)
                    array[i] = null;
                else if (MissingFieldAction == MissingFieldAction.ReplaceByEmpty)
                    array[i] = string.Empty;
                else
                    throw new MalformedCsvException("The record " + CurrentRecordIndex + " has only " + _current.Length + " fields.");
            }
        }

        public string GetCurrentRawData()
        {
            return _raw;
        }

        private string[] ReadRecord(out string raw)
        {
            string line;
            do
            {
                line = _reader.ReadLine();
                if (line == null)
                {
                    raw = null;
                    return null;
                }
            }
            while ((SkipEmptyLines && line.Trim().Length == 0) || (line.Length > 0 && line[0] == _comment));

            var rawText = new StringBuilder(line);
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, wasQuoted = false;
            int i = 0;
            while (true)
            {
                if (i >= line.Length)
                {
                    if (!quoted)
                        break;
                    // A quoted field goes on over the line break.
                    line = _reader.ReadLine();
                    if (line == null)
                        throw new MalformedCsvException("A quoted field does not end.");
                    rawText.Append('\n').Append(line);
                    // The line break inside a quoted field becomes a single \n in the value and in
                    // the raw data, whereas LumenWorks keeps the line-break characters it read.
                    field.Append('\n');
                    i = 0;
                    continue;
                }
                char c = line[i];
                if (quoted)
                {
                    if (c == _escape && i + 1 < line.Length && line[i + 1] == _quote)
                    {
                        field.Append(_quote);
                        i += 2;
                        continue;
                    }
                    if (c == _quote)
                        quoted = false;
                    else
                        field.Append(c);
                }
                else if (c == _quote && field.ToString().Trim().Length == 0)
                {
                    field.Clear();
                    quoted = wasQuoted = true;
                }
                else if (c == _delimiter)
                {
                    fields.Add(Trim(field.ToString(), wasQuoted));
                    field.Clear();
                    wasQuoted = false;
                }
                else
                {
                    field.Append(c);
                }
                i++;
            }
            fields.Add(Trim(field.ToString(), wasQuoted));
            raw = rawText.ToString();
            return fields.ToArray();
        }

        private string Trim(string value, bool wasQuoted)
        {
            bool trim = wasQuoted ? (_trimming & ValueTrimmingOptions.QuotedOnly) != 0 : (_trimming & ValueTrimmingOptions.UnquotedOnly) != 0;
            return trim ? value.Trim() : value;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
