using System.Collections.Generic;

namespace lanvaFen
{
    /// <summary>
    /// Builds a log message from parts: appended parts are joined by ", ", a prefix goes in front of the whole, and
    /// <see cref="isolate"/> closes what stands so far into one bracketed block, e.g.
    /// "EbayItem[Mode(EbayHelper): Produkte, Plattform]".
    /// </summary>
    public class LogMessageBuilder
    {
        private readonly List<string> _lTeile = new List<string>();
        private string _cText = string.Empty;

        /// <summary>Adds a part at the end.</summary>
        public void append(string cTeil)
        {
            _lTeile.Add(cTeil);
        }

        /// <summary>Puts the text in front of the message (the text brings its own separator, e.g. ": ").</summary>
        public void prepend(string cText)
        {
            _cText = cText + ToString();
            _lTeile.Clear();
        }

        /// <summary>Closes the message so far into one block in brackets; later parts follow it.</summary>
        public void isolate()
        {
            _cText = "[" + ToString() + "]";
            _lTeile.Clear();
        }

        /// <summary>Puts the text in front of the message as it is, with no separator (e.g. a name before an isolated block).</summary>
        public void prependPure(string cText)
        {
            prepend(cText);
        }

        /// <summary>The parts joined as <see cref="append"/> joins them.</summary>
        public static string concat(params string[] aTeile)
        {
            var builder = new LogMessageBuilder();
            foreach (string cTeil in aTeile)
            {
                builder.append(cTeil);
            }
            return builder.ToString();
        }

        public override string ToString()
        {
            string cTeile = string.Join(", ", _lTeile);
            return _cText.Length == 0 ? cTeile : cTeile.Length == 0 ? _cText : _cText + ", " + cTeile;
        }
    }
}
