/*
 * Attribute placed on CsvType enum members that supplies a description and default delimiter,
 * quote, escape, comment character and encoding. GetByCsvType reads it by reflection from the enum
 * field named by the value. Unless overridden, the defaults are ';' for the delimiter, '"' for
 * quote and escape, '#' for comments, and UTF-8.
 */
using System;
using System.Text;

namespace melveFen.Classes.CsvImport
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class CsvTypeInfoAttribute : Attribute
    {
        #region Constants

        public const string EncodingUtf8 = "UTF-8";
        #endregion Constants

        #region Constructor

        public CsvTypeInfoAttribute(string description, char defaultDelimiter = ';', char defaultQuote = '"', char defaultEscape = '"', char defaultComment = '#', string defaultEncoding = EncodingUtf8)
        {
            Description = description;
            DefaultDelimiter = defaultDelimiter;
            DefaultQuote = defaultQuote;
            DefaultEscape = defaultEscape;
            DefaultComment = defaultComment;
            // The encoding name is resolved when the attribute is created, and an unknown name
            // throws ArgumentException at that point.
            DefaultEncoding = Encoding.GetEncoding(defaultEncoding);
        }

        #endregion Constructor

        #region Public Properties

        public string Description { get; private set; }
        public char DefaultDelimiter { get; private set; }
        public char DefaultQuote { get; private set; }
        public char DefaultEscape { get; private set; }
        public char DefaultComment { get; private set; }
        public Encoding DefaultEncoding { get; private set; }

        #endregion Public Properties

        #region Static Methods

        public static CsvTypeInfoAttribute GetByCsvType(CsvType type)
        {
            // The field is found by the value's name, so a value with no named member gives a null
            // field and this line throws. When several attributes are applied, the first is
            // returned, and null is returned when there is none.
            var attributes = (CsvTypeInfoAttribute[])type.GetType().GetField(type.ToString()).GetCustomAttributes(typeof(CsvTypeInfoAttribute), false);
            return attributes.Length == 0 ? null : attributes[0];
        }

        #endregion Static Methods
    }
}
