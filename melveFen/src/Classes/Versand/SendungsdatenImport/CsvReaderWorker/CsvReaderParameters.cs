/*
 * Holds the settings for reading a CSV file. The constructor fills in defaults: UTF-8 encoding, a
 * comma delimiter, a double-quote quote character, a backslash escape, a '#' comment marker and a
 * header size of zero.
 */
using System.Text;

namespace melveFen.Classes.Versand.SendungsdatenImport.CsvReaderWorker
{
    public class CsvReaderParameters
    {
        public Encoding Encoding { get; set; }

        public char cDelimiter { get; set; }

        public char cQuote { get; set; }

        public char cEscape { get; set; }

        public char cComment { get; set; }

        public int nHeaderSize { get; set; }

        public CsvReaderParameters()
        {
            Encoding = Encoding.UTF8;
            cDelimiter = ',';
            cQuote = '\"';
            cEscape = '\\';
            cComment = '#';
            nHeaderSize = 0;
        }
    }
}
