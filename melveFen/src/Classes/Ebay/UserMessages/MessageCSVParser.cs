/*
 * Splits semicolon-separated text with double-quoted fields into lines of field values; the
 * message queue uses it to read message bodies.
 */
using System.Collections.Generic;

namespace melveFen.Classes.Ebay.UserMessages
{
    public static class MessageCsvParser
    {
        /// <summary>
        /// Walks the characters with one character of lookahead, so the loop stops before the last
        /// character, which is only ever seen as c2. A field is stored only when its closing quote
        /// is followed by ';', and a line is stored only when ';' is followed by '\n' outside
        /// quotes. Example: "A";;"B";\n gives one line [A, "", B].
        /// </summary>
        public static IEnumerable<IEnumerable<string>> Parse(string csv)
        {
            var parsedLines = new List<List<string>>();

            var chararray = csv.ToCharArray();
            var value = string.Empty;
            var currentLine = new List<string>();
            var quote = false;

            for (var ci = 0; ci < chararray.Length - 1; ci++)
            {
                var c = chararray[ci];
                var c2 = chararray[ci + 1];
                var c0 = ci == 0 ? ' ' : chararray[ci - 1];

                if (c == '"' && !quote)
                {
                    quote = true;
                }
                else if (c == '"' && c2 == '"')
                {
                    value += "\"";
                    ci++;
                }
                else if (c == '"' && quote & c2 == ';')
                {
                    quote = false;
                    currentLine.Add(value);
                    value = string.Empty;
                }
                else if (c == ';' && c2 == '\n' && !quote)
                {
                    parsedLines.Add(currentLine);
                    currentLine = new List<string>();
                }
                else if (!quote && c == ';')
                {
                    if (c2 != '"' || c0 == '\n')
                    {
                        currentLine.Add(string.Empty);
                    }
                }
                else
                {
                    // Characters outside quotes are discarded, so unquoted values never appear in
                    // the result.
                    if (quote)
                    {
                        value += c;
                    }
                }
            }

            return parsedLines;
        }
    }
}
