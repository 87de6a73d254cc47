/*
 * Holds a column range of a fixed-width record as two non-negative bounds, with From no greater
 * than To, which the constructor checks. Parse and ToString convert to and from "from:to", and the
 * IXmlSerializable members use them so that the settings store the range as that text in the
 * element's content.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CYLATRO.Wawi.Leitcode.Core.Data.Settings {
    /// <summary>
    /// Columns of a fixed-width field, 1-based and inclusive; stored in the settings as "from:to".
    /// </summary>
    public struct IndexRange : IXmlSerializable {
        public IndexRange(int from, int to) {
            if (from < 0) {
                throw new ArgumentException("From must not be negative.", nameof(from));
            }
            if (to < 0) {
                throw new ArgumentException("To must not be negative.", nameof(to));
            }
            if (from > to) {
                throw new ArgumentException("From must not be greater than To.", nameof(from));
            }

            From = from;
            To = to;
        }

        public int From { get; private set; }

        public int To { get; private set; }

        public static IndexRange Parse(string str) {
            // A null string becomes empty, splits into one part and throws FormatException.
            var parts = (str ?? string.Empty).Split(':');
            if (parts.Length != 2) {
                throw new FormatException($"\"{str}\" is not a range of the form from:to.");
            }

            // NumberStyles.None accepts digits only, so " 3:7", "-1:4" or "+3:7" throw
            // FormatException before the constructor runs. "7:3" parses but then throws
            // ArgumentException.
            return new IndexRange(
                int.Parse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture),
                int.Parse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture));
        }

        public override string ToString() {
            return From.ToString(CultureInfo.InvariantCulture) + ":" + To.ToString(CultureInfo.InvariantCulture);
        }

        XmlSchema IXmlSerializable.GetSchema() {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader) {
            // Assigning to this replaces the whole struct with the parsed value, which fills the
            // private setters.
            this = Parse(reader.ReadElementContentAsString());
        }

        void IXmlSerializable.WriteXml(XmlWriter writer) {
            writer.WriteString(ToString());
        }
    }
}
