/*
 * Splits the long text of an eBay item error into separate messages. ParseBySplit breaks the text
 * into lines and starts a new entry at each line holding a tag like [Warning][Code:X1]. Untagged
 * lines are appended to the entry before them. GenerateMessages then turns each entry into a
 * Message that carries the wrapper's item ID and time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public class MessageCreator
    {
        private static readonly Regex RegexReplace = new Regex(@"\r\n?|\n", RegexOptions.Compiled);
        private static readonly Regex RegexSplit = new Regex(@"\r\n?|\n", RegexOptions.Compiled);

        /// <summary>
        /// Text before the tag is dropped. For example, "[Warning][Code:X1] Preis fehlt" gives
        /// severity "Warning", code "X1" and message " Preis fehlt", keeping its leading space.
        /// </summary>
        private static readonly Regex RegexWarningError =
            new Regex(@"\[(?'severity'Error|Warning)\]\[Code:(?'code'\w+)\](?'message'.*)",
                RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline |
                RegexOptions.IgnoreCase);

        public static IEnumerable<IMessage> GenerateMessages(MessageWrapper wrappedMessage)
        {
            var result = new List<IMessage>();
            var parsedMessages = ParseBySplit(wrappedMessage.LongMessage);
            result.AddRange(parsedMessages.Select(item => new Message(wrappedMessage)
            {
                Severity = item.Severity, LongMessage = item.Message, Code = item.Code
            }));
            return result;
        }

        private static IList<ParsedMessage> ParseBySplit(string messages)
        {
            var list = new List<ParsedMessage>();
            try
            {
                var strings = RegexSplit.Split(messages);
                foreach (var item in strings)
                {
                    var matches = RegexWarningError.Matches(item);
                    list.AddRange(matches.Cast<Match>().Select(item => new ParsedMessage
                    {
                        Code = item.Groups["code"].Value,
                        Severity = GetSeverity(item.Groups["severity"].Value),
                        Message = item.Groups["message"].Value
                    }));
                    if (matches.Count == 0)
                    {
                        var previous = list.LastOrDefault();
                        if (previous != null)
                        {
                            // A continuation line is appended, so " Preis fehlt" followed by
                            // "Details" becomes " Preis fehlt" + NewLine + "Details". An empty
                            // line adds just a line break.
                            previous.Message += Environment.NewLine + item;
                        }
                        else
                        {
                            // Untagged text before any tag becomes its own Error entry with an
                            // empty code.
                            list.Add(new ParsedMessage { Code = string.Empty, Severity = Severity.Error, Message = item }
                            );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            // This also covers null input, on which Split throws: the whole text becomes one Error
            // entry with a null code.
            if (!list.Any())
            { 
                list.Add(new ParsedMessage { Message = messages, Severity = Severity.Error});
            }
            return list;
        }

        private static Severity GetSeverity(string value)
        {
            if (value.Equals("Warning", StringComparison.InvariantCultureIgnoreCase))
            {
                return Severity.Warning;
            }
            return Severity.Error;
        }
    }
}
