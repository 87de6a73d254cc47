/*
 * Reads a downloaded Amazon Pay settlement report file. The constructor checks the title and
 * version lines and skips three more lines. It then reads the header row and maps the fifteen
 * known column names to their positions once. After that, every entry receives its columns in a
 * fixed order whatever the file's column order, and a missing column yields an empty string.
 * Dispose releases the reader chain and then passes the file path to PathHelper.LoescheDatei.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LumenWorks.Framework.IO.Csv;
using lanvaFen;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
	public sealed class SettlementReport : IDisposable
	{
		/// <summary>
		/// Order matters: position i here is getField(i) and the i-th SettlementEntry constructor
		/// argument.
		/// </summary>
		private static readonly string[]  HEADERS = new string[15]
		{
			"transaction-posted-date",
			"settlement-id",
			"settlement-start-date",
			"settlement-end-date",
			"deposit-date",
			"total-amount",
			"currency",
			"transaction-type",
			"order-id",
			"merchant-order-id",
			"adjustment-id",
			"shipment-id",
			"marketplace-name",
			"amount-type",
			"amount-description"
		};

		private readonly int[]            _fieldIndexes;
		private readonly CsvReader        _reader;
		private readonly CultureInfo      _cultureInfo;
		private readonly StreamReader     _stringReader;
		private readonly Stream           _fileStream;
		private readonly string           _filePath;

		internal SettlementReport(string fileName, CultureInfo cultureInfo)
		{
			_fileStream   = File.Open(fileName, FileMode.Open, FileAccess.Read);
			_filePath     = fileName;
			_cultureInfo  = cultureInfo;
			_stringReader = new StreamReader(_fileStream);
			// Trimming commas and quotes lets a quoted title, or one followed by empty cells,
			// still match. A failed check disposes the reader before throwing.
			if (_stringReader.ReadLine()?.Trim().Trim(',', '"') != "Amazon.com - Amazon Pay - Settlement Report")
			{
				_stringReader.Dispose();
				throw new Exception("Report data format not supported.");
			}

			if (_stringReader.ReadLine()?.Trim().Trim(',', '"') != "Version: 2.0")
			{
				_stringReader.Dispose();
				throw new Exception("Report data format version not supported.");
			}
			
			// Skips the three lines before the column header row, which CsvReader reads as
			// headers.
			_stringReader.ReadLine();
			_stringReader.ReadLine();
			_stringReader.ReadLine();
			_reader           = new CsvReader(_stringReader, true);
			string[] headers  = _reader.GetFieldHeaders();
			// Matching ignores case; a name that is not found maps to -1.
			_fieldIndexes     = HEADERS.Select(item => indexOf(item.Trim(), headers)).ToArray();
		}

		public IEnumerable<SettlementEntry> GetSettlementEntries()
		{
			if (_reader.EndOfStream)
			{
				yield break;
			}
			// The reader only moves forward, so the entries can be enumerated once.
			while (_reader.ReadNextRecord())
			{
				yield return new SettlementEntry(
					getField(0),
					getField(1),
					getField(2),
					getField(3),
					getField(4),
					getField(5),
					getField(6),
					getField(7),
					getField(8),
					getField(9),
					getField(10),
					getField(11),
					getField(12),
					getField(13),
					getField(14), _cultureInfo
					);
			}
		}

		private int indexOf(string a, string[] b)
		{
			for (int i = 0; i < b.Length; i++)
			{
				if (string.Equals(a, b[i], StringComparison.InvariantCultureIgnoreCase))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// For example, if "deposit-date" is absent, _fieldIndexes[4] is -1 and an empty string is
		/// returned.
		/// </summary>
		private string getField(int index)
		{
			if (_fieldIndexes[index] >= 0)
			{
				return _reader[_fieldIndexes[index]];
			}
			return string.Empty;
		}

		/// <summary>
		/// Readers and stream are disposed before the path is handed on, so the file is no longer
		/// held open at that point.
		/// </summary>
		public void Dispose()
		{
			_reader?.Dispose();
			_stringReader?.Dispose();
			_fileStream?.Dispose();
			if (!string.IsNullOrEmpty(_filePath))
			{
				PathHelper.LoescheDatei(_filePath);
			}
		}
	}
}
