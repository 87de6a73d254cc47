// Stand-in for the banking SDK's SWIFT statement message (MT940 and MT942; not served by NuGet): reads the messages of a
// statement file with their account (:25:), balances and lines (:61: with the German structured :86:).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Galvira.Swift
{
    public abstract class Swift9xxBase
    {
        private static readonly Regex StatementLinePattern = new Regex(
            @"^(?<value>\d{6})(?<entry>\d{4})?(?<mark>RC|RD|EC|ED|C|D)(?<funds>[A-Z])?(?<amount>\d[\d,]*)(?<type>[NFS][A-Z0-9]{3})(?<owner>.*?)(//(?<bank>[^\n]*))?(\n(?<details>[\s\S]*))?$",
            RegexOptions.Compiled);

        private static readonly string[] SepaTags = { "EREF+", "KREF+", "MREF+", "CRED+", "DEBT+", "COAM+", "OAMT+", "SVWZ+", "ABWA+", "ABWE+", "IBAN+", "BIC+", "PURP+" };

        protected Swift9xxBase(int mt)
        {
            MT = mt;
        }

        /// <summary>940 for a statement, 942 for an interim report.</summary>
        public int MT { get; }

        public string TransactionReference { get; private set; }

        public string RelatedReference { get; private set; }

        public int StatementNumber { get; private set; }

        public int SequenceNumber { get; private set; }

        /// <summary>The account as the message gives it (:25:).</summary>
        public string AccountIdentification { get; private set; }

        public SwiftStatementAccount Account { get; } = new SwiftStatementAccount();

        public string AccountIBAN => Account.IBAN;

        public string AccountBIC => Account.BIC;

        public string AccountBankCode => Account.BankCode;

        public string AccountNumber => Account.AccountNumber;

        public List<SwiftStatementLine> StatementLines { get; } = new List<SwiftStatementLine>();

        /// <summary>The number of statement lines.</summary>
        public int Count => StatementLines.Count;

        /// <summary>Reads every message of the stream at once, as MT940 statements (messageType 940) or MT942 interim
        /// reports (942); throws a SwiftException for a malformed field.</summary>
        public static IEnumerable<Swift9xxBase> ReadAllMessages(Stream stream, int messageType)
        {
            if (messageType != 940 && messageType != 942)
            {
                throw new ArgumentOutOfRangeException(nameof(messageType), messageType, "Only MT940 and MT942 are read");
            }

            string text;
            using (var reader = new StreamReader(stream, Encoding.GetEncoding("iso-8859-1"), true))
            {
                text = reader.ReadToEnd();
            }

            var messages = new List<Swift9xxBase>();
            var fields = new List<KeyValuePair<string, string>>();
            var fieldLines = new List<int>();
            var lineNumber = 0;
            foreach (var rawLine in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                lineNumber++;
                var line = rawLine.TrimEnd();
                if (line.StartsWith("{", StringComparison.Ordinal))
                {
                    // The header blocks of a SWIFT envelope; the text block {4: goes on in the next lines.
                    var textBlock = line.IndexOf("{4:", StringComparison.Ordinal);
                    line = textBlock >= 0 ? line.Substring(textBlock + 3) : string.Empty;
                }

                if (line == "-" || line == "-}" || line.StartsWith("-}", StringComparison.Ordinal))
                {
                    AddMessage(messages, fields, fieldLines, messageType);
                    continue;
                }

                if (line.Length > 1 && line[0] == ':' && line.IndexOf(':', 1) > 1)
                {
                    var end = line.IndexOf(':', 1);
                    fields.Add(new KeyValuePair<string, string>(line.Substring(1, end - 1), line.Substring(end + 1)));
                    fieldLines.Add(lineNumber);
                }
                else if (fields.Count > 0 && line.Length > 0)
                {
                    var last = fields[fields.Count - 1];
                    fields[fields.Count - 1] = new KeyValuePair<string, string>(last.Key, last.Value + "\n" + line);
                }
            }

            AddMessage(messages, fields, fieldLines, messageType);
            return messages;
        }

        private static void AddMessage(List<Swift9xxBase> messages, List<KeyValuePair<string, string>> fields, List<int> fieldLines, int messageType)
        {
            if (fields.Count == 0)
            {
                return;
            }

            Swift9xxBase message = messageType == 942 ? new SwiftInterimTransRept() : new SwiftCustomerStatement();
            string currency = null;
            for (var i = 0; i < fields.Count; i++)
            {
                var tag = fields[i].Key;
                var value = fields[i].Value;
                try
                {
                    switch (tag)
                    {
                        case "20":
                            message.TransactionReference = value.Trim();
                            break;
                        case "21":
                            message.RelatedReference = value.Trim();
                            break;
                        case "25":
                            message.ReadAccount(value.Trim());
                            break;
                        case "28":
                        case "28C":
                            var parts = value.Trim().Split('/');
                            message.StatementNumber = int.Parse(parts[0], CultureInfo.InvariantCulture);
                            message.SequenceNumber = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
                            break;
                        case "60F":
                        case "60M":
                            currency = ReadBalance(value.Trim()).Currency;
                            break;
                        case "62F":
                        case "62M":
                            currency = currency ?? ReadBalance(value.Trim()).Currency;
                            break;
                        case "34F":
                            currency = currency ?? new string(value.Trim().TakeWhile(char.IsLetter).ToArray()).Substring(0, 3);
                            break;
                        case "61":
                            message.StatementLines.Add(ReadStatementLine(value, currency));
                            break;
                        case "86":
                            if (message.StatementLines.Count > 0)
                            {
                                ReadInformation(message.StatementLines[message.StatementLines.Count - 1], value);
                            }

                            break;
                    }
                }
                catch (SwiftException)
                {
                    throw;
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException || ex is IndexOutOfRangeException)
                {
                    throw new SwiftException("FIELD", fieldLines[i], tag, "Invalid field :" + tag + ": " + value + " (" + ex.Message + ")");
                }
            }

            message.Account.Currency = currency;
            messages.Add(message);
            fields.Clear();
            fieldLines.Clear();
        }

        /// <summary>:25: as "bank code/account number", "BIC/IBAN", an IBAN or an account number.</summary>
        private void ReadAccount(string value)
        {
            AccountIdentification = value;
            var parts = value.Split('/');
            var last = parts[parts.Length - 1].Replace(" ", string.Empty);
            if (IsIban(last))
            {
                Account.IBAN = last.ToUpperInvariant();
                if (parts.Length > 1)
                {
                    Account.BIC = parts[0].Trim();
                }
            }
            else if (parts.Length > 1)
            {
                Account.BankCode = parts[0].Trim();
                Account.AccountNumber = last.Split(' ')[0];
            }
            else
            {
                Account.AccountNumber = last;
            }
        }

        private static bool IsIban(string text) => text.Length >= 15 && char.IsLetter(text[0]) && char.IsLetter(text[1]) && char.IsDigit(text[2]) && char.IsDigit(text[3]);

        /// <summary>A balance: D or C, YYMMDD, currency, amount with a decimal comma.</summary>
        private static SwiftBalance ReadBalance(string value)
        {
            return new SwiftBalance(value[0] == 'D', SwiftDate.ParseYYMMDD(value.Substring(1, 6)), value.Substring(7, 3), ParseAmount(value.Substring(10)));
        }

        private static decimal ParseAmount(string text) => decimal.Parse(text.Trim().Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);

        private static SwiftStatementLine ReadStatementLine(string value, string currency)
        {
            var match = StatementLinePattern.Match(value.Trim());
            if (!match.Success)
            {
                throw new FormatException("Not a statement line");
            }

            var valueDate = SwiftDate.ParseYYMMDD(match.Groups["value"].Value);
            var entryDate = valueDate;
            if (match.Groups["entry"].Success)
            {
                // The entry date has no year: it is the value date's, or the next or last one across the turn of a year.
                var month = int.Parse(match.Groups["entry"].Value.Substring(0, 2), CultureInfo.InvariantCulture);
                var day = int.Parse(match.Groups["entry"].Value.Substring(2, 2), CultureInfo.InvariantCulture);
                var year = valueDate.ToDateTime().Year;
                if (valueDate.ToDateTime().Month == 12 && month == 1) year++;
                else if (valueDate.ToDateTime().Month == 1 && month == 12) year--;
                entryDate = new SwiftDate(year, month, day);
            }

            var owner = match.Groups["owner"].Value.Trim();
            return new SwiftStatementLine
            {
                ValueDate = valueDate,
                EntryDate = entryDate,
                DebitCreditMark = match.Groups["mark"].Value,
                FundsCode = match.Groups["funds"].Success ? match.Groups["funds"].Value[0] : '\0',
                Amount = new SwiftAmount(ParseAmount(match.Groups["amount"].Value), currency),
                TranTypeIdCode = match.Groups["type"].Value,
                OwnerRef = owner == "NONREF" ? null : owner,
                BankRef = match.Groups["bank"].Success ? match.Groups["bank"].Value.Trim() : null,
                SupplementaryDetails = match.Groups["details"].Success ? match.Groups["details"].Value.Trim() : null,
            };
        }

        /// <summary>:86: in the German structured form (GVC, then "?nn" subfields: 00 booking text, 10 prima nota,
        /// 20-29 and 60-63 purpose, 30 bank code, 31 account, 32-33 name, 34 text key extension), else free text.</summary>
        private static void ReadInformation(SwiftStatementLine line, string value)
        {
            var text = value.Replace("\n", string.Empty);
            var purpose = new List<string>();
            if (text.Length > 4 && char.IsDigit(text[0]) && char.IsDigit(text[1]) && char.IsDigit(text[2]) && !char.IsLetterOrDigit(text[3]))
            {
                line.ZkaTranCode = text.Substring(0, 3);
                var separator = text[3];
                string name = null;
                foreach (var part in text.Substring(4).Split(separator))
                {
                    if (part.Length < 2 || !int.TryParse(part.Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture, out var code))
                    {
                        continue;
                    }

                    var content = part.Substring(2);
                    if (code == 0) line.EntryText = content.Trim();
                    else if (code == 10) line.PrimaNotaNo = content.Trim();
                    else if ((code >= 20 && code <= 29) || (code >= 60 && code <= 63)) purpose.Add(content);
                    else if (code == 30) line.PayeePayerBankCode = content.Trim();
                    else if (code == 31) line.PayeePayerAcctNo = content.Trim();
                    else if (code == 32 || code == 33) name += content;
                    else if (code == 34) line.TextKeyExt = content.Trim();
                }

                line.PayeePayerName = name?.Trim();
            }
            else
            {
                purpose.AddRange(value.Split('\n'));
            }

            line.PaymtPurpose = purpose.ToArray();
            ReadSepaPurpose(line, purpose);
        }

        /// <summary>The SEPA tags of the purpose lines (EREF+, MREF+, SVWZ+, ...); without tags the purpose is all lines.</summary>
        private static void ReadSepaPurpose(SwiftStatementLine line, List<string> purpose)
        {
            var joined = string.Concat(purpose);
            var positions = new List<KeyValuePair<int, string>>();
            foreach (var tag in SepaTags)
            {
                var index = joined.IndexOf(tag, StringComparison.Ordinal);
                if (index >= 0)
                {
                    positions.Add(new KeyValuePair<int, string>(index, tag));
                }
            }

            if (positions.Count == 0)
            {
                line.SepaPaymtPurpose = string.Join(" ", purpose.Select(p => p.Trim()).Where(p => p.Length > 0));
                return;
            }

            positions.Sort((a, b) => a.Key.CompareTo(b.Key));
            for (var i = 0; i < positions.Count; i++)
            {
                var start = positions[i].Key + positions[i].Value.Length;
                var end = i + 1 < positions.Count ? positions[i + 1].Key : joined.Length;
                var content = joined.Substring(start, end - start).Trim();
                switch (positions[i].Value)
                {
                    case "EREF+": line.EndToEndId = content == "NOTPROVIDED" ? null : content; break;
                    case "MREF+": line.MandateId = content; break;
                    case "CRED+": line.CreditorId = content; break;
                    case "SVWZ+": line.SepaPaymtPurpose = content; break;
                    case "ABWA+": line.UltimateOriginatorName = content; break;
                    case "ABWE+": line.UltimatePayeePayerName = content; break;
                    case "PURP+": line.PurposeCode = content; break;
                }
            }
        }
    }
}
