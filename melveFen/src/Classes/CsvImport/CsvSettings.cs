/*
 * Holds the parsing characters and encoding for one CsvType, next to read-only defaults copied
 * from that type's CsvTypeInfoAttribute. The constructor fills only the defaults and leaves the
 * editable properties at '\0' and null. GetDefaultSettings also copies the defaults into the
 * editable properties and marks the instance as new.
 */
using System.Text;

namespace melveFen.Classes.CsvImport
{
    public class CsvSettings
    {
        public readonly CsvType CsvType;
        public readonly char DefaultDelmiter;
        public readonly char DefaultQuote;
        public readonly char DefaultEscape;
        public readonly char DefaultComment;

        #region Ctors

        public CsvSettings(CsvType csvType, CsvTypeInfoAttribute info)
        {
            CsvType = csvType;
            DefaultDelmiter = info.DefaultDelimiter;
            DefaultQuote = info.DefaultQuote;
            DefaultEscape = info.DefaultEscape;
            DefaultComment = info.DefaultComment;
        }
        #endregion

        public char Delmiter { get; set; }

        public char Quote { get; set; }

        public char Escape { get; set; }

        public char Comment { get; set; }

        public Encoding Encoding { get; set; }

        /// <summary>
        /// Compares only the four characters. A changed Encoding still counts as standard.
        /// </summary>
        public virtual bool IsStandard()
        {
            return DefaultDelmiter == Delmiter &&
                   DefaultQuote == Quote &&
                   DefaultEscape == Escape &&
                   DefaultComment == Comment;
        }

        /// <summary>
        /// Only GetDefaultSettings sets this to true; instances built directly through the
        /// constructor keep false.
        /// </summary>
        public bool IsNeu
        {
            get;
            private set;
        }

        public static CsvSettings GetDefaultSettings(CsvType csvType)
        {
            var info = CsvTypeInfoAttribute.GetByCsvType(csvType);
            return new CsvSettings(csvType, info)
            {
                IsNeu = true,
                Encoding = info.DefaultEncoding,
                Comment = info.DefaultComment,
                Delmiter = info.DefaultDelimiter,
                Escape = info.DefaultEscape,
                Quote = info.DefaultQuote
            };
        }
    }
}
