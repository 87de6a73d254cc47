// Stand-in for the banking SDK's SEPA XML document (not served by NuGet): reads camt.052/053/054 statements, reports and
// notifications into their statements and entries, and writes pain.001 credit transfer and pain.008 direct debit initiations.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Galvira.Sepa
{
    public sealed class SepaDocument
    {
        public SepaDocument(SepaMessageInfo messageInfo, SepaMessage message)
        {
            MessageInfo = messageInfo ?? throw new ArgumentNullException(nameof(messageInfo));
            Message = message ?? throw new ArgumentNullException(nameof(message));
        }

        public SepaMessageInfo MessageInfo { get; }

        public SepaMessage Message { get; }

        public SepaMessageType MessageType => Message.MessageType;

        /// <summary>The EBICS order type that uploads or downloads this kind of message.</summary>
        public string EbicsOrderType
        {
            get
            {
                switch (MessageType)
                {
                    case SepaMessageType.CustomerCreditTransferInitiation: return "CCT";
                    case SepaMessageType.CustomerDirectDebitInitiation: return "CDD";
                    case SepaMessageType.CustomerPaymentStatusReport: return "CRZ";
                    case SepaMessageType.BankToCustomerAccountReport: return "C52";
                    case SepaMessageType.BankToCustomerStatement: return "C53";
                    case SepaMessageType.BankToCustomerDebitCreditNotification: return "C54";
                    default: return null;
                }
            }
        }

        public static SepaDocument NewDocument(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return NewDocument(stream);
            }
        }

        /// <summary>Reads a SEPA document; throws when the XML holds no known SEPA message.</summary>
        public static SepaDocument NewDocument(Stream stream)
        {
            var xml = XDocument.Load(stream);
            var root = xml.Root ?? throw new FormatException("Empty SEPA document");
            var messageElement = root.Elements().FirstOrDefault() ?? throw new FormatException("SEPA document without message");
            var info = SepaMessageInfo.FromName(root.Name.NamespaceName) ?? FromElementName(messageElement.Name.LocalName)
                ?? throw new FormatException("Unknown SEPA message " + root.Name.NamespaceName);

            var message = info.NewMessage();
            if (message is SepaBankToCustomerMessage bankToCustomer)
            {
                ReadBankToCustomer(messageElement, bankToCustomer);
            }

            return new SepaDocument(info, message);
        }

        private static SepaMessageInfo FromElementName(string name)
        {
            switch (name)
            {
                case "BkToCstmrAcctRpt": return SepaMessageInfo.Create(SepaWellKnownMessageInfos.camt_052_001_02);
                case "BkToCstmrStmt": return SepaMessageInfo.Create(SepaWellKnownMessageInfos.camt_053_001_02);
                case "BkToCstmrDbtCdtNtfctn": return SepaMessageInfo.Create(SepaWellKnownMessageInfos.camt_054_001_02);
                case "CstmrCdtTrfInitn": return SepaMessageInfo.Create(SepaWellKnownMessageInfos.pain_001_001_03);
                default: return null;
            }
        }

        private static void ReadBankToCustomer(XElement messageElement, SepaBankToCustomerMessage message)
        {
            foreach (var statementElement in messageElement.Elements().Where(e => e.Name.LocalName is "Stmt" or "Rpt" or "Ntfctn"))
            {
                var statement = new SepaStatement();
                var account = Child(statementElement, "Acct");
                ReadAccount(account, statement.Account);
                statement.Account.Name = Text(account, "Nm");
                statement.Account.Owner.Name = Text(account, "Ownr", "Nm");
                ReadInstitution(Child(account, "Svcr", "FinInstnId"), statement.Account.Servicer);

                foreach (var entryElement in statementElement.Elements().Where(e => e.Name.LocalName == "Ntry"))
                {
                    statement.Entries.Add(ReadEntry(entryElement));
                }

                message.Statements.Add(statement);
            }
        }

        private static SepaStatementEntry ReadEntry(XElement entryElement)
        {
            var isDebit = Text(entryElement, "CdtDbtInd") == "DBIT";
            var reversal = Text(entryElement, "RvslInd");
            if (string.Equals(reversal, "true", StringComparison.OrdinalIgnoreCase))
            {
                isDebit = !isDebit;
            }

            var entry = new SepaStatementEntry
            {
                Amount = ReadAmount(Child(entryElement, "Amt"), isDebit),
                StatusCode = ReadStatus(Child(entryElement, "Sts")),
                BookingDate = ReadDate(Child(entryElement, "BookgDt")),
                ValueDate = ReadDate(Child(entryElement, "ValDt")),
            };
            var bankTransactionCode = ReadBankTransactionCode(Child(entryElement, "BkTxCd"));
            var additionalEntryInformation = Text(entryElement, "AddtlNtryInf");

            foreach (var detailsElement in entryElement.Elements().Where(e => e.Name.LocalName == "NtryDtls").SelectMany(e => e.Elements().Where(d => d.Name.LocalName == "TxDtls")))
            {
                var details = new SepaTransactionDetails
                {
                    EndToEndId = NullIfNotProvided(Text(detailsElement, "Refs", "EndToEndId")),
                    MandateIdentification = NullIfNotProvided(Text(detailsElement, "Refs", "MndtId")),
                    AdditionalTransactionInformation = Text(detailsElement, "AddtlTxInf") ?? additionalEntryInformation,
                    BankTransactionCode = ReadBankTransactionCode(Child(detailsElement, "BkTxCd")) ?? bankTransactionCode,
                };

                var amountElement = Child(detailsElement, "AmtDtls", "TxAmt", "Amt") ?? Child(detailsElement, "Amt");
                if (amountElement != null)
                {
                    var detailsDebit = Text(detailsElement, "CdtDbtInd");
                    details.Amount = ReadAmount(amountElement, detailsDebit == null ? isDebit : detailsDebit == "DBIT");
                }

                var refs = Child(detailsElement, "Refs");
                var proprietary = refs?.Elements().Where(e => e.Name.LocalName == "Prtry");
                if (proprietary != null)
                {
                    foreach (var p in proprietary)
                    {
                        var type = Text(p, "Tp") ?? string.Empty;
                        if (!details.ReferencesProprietary.ContainsKey(type))
                        {
                            details.ReferencesProprietary[type] = Text(p, "Ref");
                        }
                    }
                }

                var parties = Child(detailsElement, "RltdPties");
                ReadParty(Child(parties, "Dbtr"), details.Debtor);
                ReadAccount(Child(parties, "DbtrAcct"), details.DebtorAccount);
                ReadParty(Child(parties, "Cdtr"), details.Creditor);
                ReadAccount(Child(parties, "CdtrAcct"), details.CreditorAccount);
                var agents = Child(detailsElement, "RltdAgts");
                ReadInstitution(Child(agents, "DbtrAgt", "FinInstnId"), details.DebtorAgent);
                ReadInstitution(Child(agents, "CdtrAgt", "FinInstnId"), details.CreditorAgent);

                var remittance = Child(detailsElement, "RmtInf");
                if (remittance != null)
                {
                    var unstructured = string.Concat(remittance.Elements().Where(e => e.Name.LocalName == "Ustrd").Select(e => e.Value));
                    var creditorReference = Text(remittance, "Strd", "CdtrRefInf", "Ref");
                    details.RemittanceInformation = string.IsNullOrEmpty(unstructured) ? null : unstructured;
                    details.CreditorReferenceInformation = creditorReference;
                    details.RemittanceInformationObject = new SepaRemittanceInformation
                    {
                        Structured = creditorReference == null ? null : new SepaStructuredRemittanceInformation { CreditorReference = creditorReference },
                    };
                }

                var dates = Child(detailsElement, "RltdDts");
                var transactionDate = Text(dates, "TxDtTm") ?? Text(dates, "AccptncDtTm");
                if (transactionDate != null)
                {
                    details.TransactionDateTime = DateTime.Parse(transactionDate, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                }

                entry.TransactionDetails.Add(details);
            }

            return entry;
        }

        private static string NullIfNotProvided(string value) => value == "NOTPROVIDED" ? null : value;

        private static SepaStatementEntryStatus ReadStatus(XElement status)
        {
            if (status == null)
            {
                return SepaStatementEntryStatus.Null;
            }

            // camt.05x.001.02 holds the code as text, later versions in Cd.
            var code = (Text(status, "Cd") ?? status.Value).Trim();
            switch (code)
            {
                case "BOOK": return SepaStatementEntryStatus.Booked;
                case "PDNG": return SepaStatementEntryStatus.Pending;
                case "INFO": return SepaStatementEntryStatus.Informational;
                default: return SepaStatementEntryStatus.Null;
            }
        }

        private static string ReadBankTransactionCode(XElement code)
        {
            if (code == null)
            {
                return null;
            }

            var domain = Child(code, "Domn");
            if (domain != null)
            {
                return string.Join("+", new[] { Text(domain, "Cd"), Text(domain, "Fmly", "Cd"), Text(domain, "Fmly", "SubFmlyCd") }.Where(s => !string.IsNullOrEmpty(s)));
            }

            return Text(code, "Prtry", "Cd");
        }

        private static SepaAmountWithCurrency ReadAmount(XElement amount, bool isDebit)
        {
            if (amount == null)
            {
                return null;
            }

            return new SepaAmountWithCurrency(decimal.Parse(amount.Value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture), (string)amount.Attribute("Ccy"), isDebit);
        }

        private static DateTime ReadDate(XElement date)
        {
            var text = Text(date, "Dt") ?? Text(date, "DtTm");
            return text == null ? default : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.None).Date;
        }

        private static void ReadAccount(XElement accountElement, SepaAccount account)
        {
            if (accountElement == null)
            {
                return;
            }

            var iban = Text(accountElement, "Id", "IBAN");
            if (iban != null)
            {
                account.IBAN = SepaIBAN.TryCapture(iban);
                if (account.IBAN == SepaIBAN.NullIBAN)
                {
                    account.AcctNo = iban;
                }
            }
            else
            {
                account.AcctNo = Text(accountElement, "Id", "Othr", "Id");
            }

            var owner = Text(accountElement, "Nm");
            if (owner != null)
            {
                account.Owner.Name = owner;
            }
        }

        private static void ReadParty(XElement partyElement, SepaPartyIdentification party)
        {
            if (partyElement == null)
            {
                return;
            }

            // Since camt.05x.001.08 the party sits in Pty.
            var inner = Child(partyElement, "Pty") ?? partyElement;
            party.Name = Text(inner, "Nm");
            party.OtherIdentification.Identification = Text(inner, "Id", "OrgId", "Othr", "Id") ?? Text(inner, "Id", "PrvtId", "Othr", "Id");
        }

        private static void ReadInstitution(XElement institutionElement, SepaFinancialInstitutionIdentification institution)
        {
            if (institutionElement == null)
            {
                return;
            }

            var bic = Text(institutionElement, "BIC") ?? Text(institutionElement, "BICFI");
            if (bic != null)
            {
                institution.BIC = SepaBIC.TryCapture(bic);
            }

            institution.OtherId = Text(institutionElement, "ClrSysMmbId", "MmbId") ?? Text(institutionElement, "Othr", "Id");
        }

        private static XElement Child(XElement element, params string[] path)
        {
            foreach (var name in path)
            {
                element = element?.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            }

            return element;
        }

        private static string Text(XElement element, params string[] path)
        {
            var child = Child(element, path);
            return child == null ? null : child.Value.Trim();
        }

        /// <summary>Writes the document as XML (UTF-8). Only credit transfer (pain.001) and direct debit (pain.008)
        /// initiations are written.</summary>
        public void WriteDocument(Stream stream)
        {
            XNamespace ns = MessageInfo.Namespace;
            var messageId = "MSG" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
            XElement message;
            if (Message is SepaCreditTransferPaymentInitiation pain)
            {
                var transactions = pain.PaymentInformations.SelectMany(p => p.TransactionInformations).ToList();
                message = new XElement(ns + "CstmrCdtTrfInitn",
                    WriteGroupHeader(ns, messageId, transactions.Count, transactions.Sum(t => t.Amount), pain.InitiatingParty),
                    pain.PaymentInformations.Select((p, i) => WritePaymentInformation(ns, p, messageId + "-" + (i + 1))));
            }
            else if (Message is SepaDirectDebitPaymentInitiation debit)
            {
                var transactions = debit.PaymentInformations.SelectMany(p => p.TransactionInformations).ToList();
                message = new XElement(ns + "CstmrDrctDbtInitn",
                    WriteGroupHeader(ns, messageId, transactions.Count, transactions.Sum(t => t.Amount), debit.InitiatingParty),
                    debit.PaymentInformations.Select((p, i) => WriteDirectDebitInformation(ns, p, messageId + "-" + (i + 1))));
            }
            else
            {
                throw new NotSupportedException("Writing " + MessageType + " is not supported");
            }

            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement(ns + "Document", message)).Save(writer);
            }
        }

        private static XElement WriteGroupHeader(XNamespace ns, string messageId, int count, decimal sum, SepaPartyIdentification initiatingParty)
        {
            return new XElement(ns + "GrpHdr",
                new XElement(ns + "MsgId", messageId),
                new XElement(ns + "CreDtTm", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                new XElement(ns + "NbOfTxs", count),
                new XElement(ns + "CtrlSum", FormatAmount(sum)),
                new XElement(ns + "InitgPty", new XElement(ns + "Nm", initiatingParty.Name)));
        }

        private static XElement WriteAgent(XNamespace ns, string name, SepaBIC bic)
        {
            return new XElement(ns + name, new XElement(ns + "FinInstnId", bic == SepaBIC.NullBIC
                ? new XElement(ns + "Othr", new XElement(ns + "Id", "NOTPROVIDED"))
                : new XElement(ns + "BIC", bic.BIC)));
        }

        private static XElement WriteDirectDebitInformation(XNamespace ns, SepaDirectDebitPaymentInformation payment, string id)
        {
            return new XElement(ns + "PmtInf",
                new XElement(ns + "PmtInfId", id),
                new XElement(ns + "PmtMtd", "DD"),
                payment.BatchBooking == SepaTriState.Default ? null : new XElement(ns + "BtchBookg", payment.BatchBooking == SepaTriState.True ? "true" : "false"),
                new XElement(ns + "NbOfTxs", payment.TransactionInformations.Count),
                new XElement(ns + "CtrlSum", FormatAmount(payment.TransactionInformations.Sum(t => t.Amount))),
                new XElement(ns + "PmtTpInf",
                    new XElement(ns + "SvcLvl", new XElement(ns + "Cd", "SEPA")),
                    new XElement(ns + "LclInstrm", new XElement(ns + "Cd", "CORE")),
                    new XElement(ns + "SeqTp", payment.SequenceType.ToString())),
                new XElement(ns + "ReqdColltnDt", payment.RequestedCollectionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XElement(ns + "Cdtr", new XElement(ns + "Nm", payment.Creditor.Name)),
                new XElement(ns + "CdtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", payment.CreditorAccountIBAN.IBAN))),
                WriteAgent(ns, "CdtrAgt", payment.CreditorAgentBIC),
                new XElement(ns + "ChrgBr", "SLEV"),
                new XElement(ns + "CdtrSchmeId", new XElement(ns + "Id", new XElement(ns + "PrvtId", new XElement(ns + "Othr",
                    new XElement(ns + "Id", payment.CreditorSchemeIdentification),
                    new XElement(ns + "SchmeNm", new XElement(ns + "Prtry", "SEPA")))))),
                payment.TransactionInformations.Select(t => new XElement(ns + "DrctDbtTxInf",
                    new XElement(ns + "PmtId", new XElement(ns + "EndToEndId", string.IsNullOrEmpty(t.EndToEndId) ? "NOTPROVIDED" : t.EndToEndId)),
                    new XElement(ns + "InstdAmt", new XAttribute("Ccy", t.AmountCurrency ?? "EUR"), FormatAmount(t.Amount)),
                    new XElement(ns + "DrctDbtTx", new XElement(ns + "MndtRltdInf",
                        new XElement(ns + "MndtId", t.MandateIdentification),
                        new XElement(ns + "DtOfSgntr", t.MandateDateOfSignature.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)))),
                    WriteAgent(ns, "DbtrAgt", t.DebtorAgentBIC),
                    new XElement(ns + "Dbtr", new XElement(ns + "Nm", t.Debtor.Name)),
                    new XElement(ns + "DbtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", t.DebtorAccountIBAN.IBAN))),
                    string.IsNullOrEmpty(t.RemittanceInformation) ? null : new XElement(ns + "RmtInf", new XElement(ns + "Ustrd", t.RemittanceInformation)))));
        }

        private static XElement WritePaymentInformation(XNamespace ns, SepaCreditTransferPaymentInformation payment, string id)
        {
            return new XElement(ns + "PmtInf",
                new XElement(ns + "PmtInfId", id),
                new XElement(ns + "PmtMtd", "TRF"),
                payment.BatchBooking == SepaTriState.Default ? null : new XElement(ns + "BtchBookg", payment.BatchBooking == SepaTriState.True ? "true" : "false"),
                new XElement(ns + "NbOfTxs", payment.TransactionInformations.Count),
                new XElement(ns + "CtrlSum", FormatAmount(payment.TransactionInformations.Sum(t => t.Amount))),
                new XElement(ns + "PmtTpInf", new XElement(ns + "SvcLvl", new XElement(ns + "Cd", "SEPA"))),
                new XElement(ns + "ReqdExctnDt", payment.RequestedExecutionDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XElement(ns + "Dbtr", new XElement(ns + "Nm", payment.Debtor.Name)),
                new XElement(ns + "DbtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", payment.DebtorAccountIBAN.IBAN))),
                new XElement(ns + "DbtrAgt", new XElement(ns + "FinInstnId", payment.DebtorAgentBIC == SepaBIC.NullBIC
                    ? new XElement(ns + "Othr", new XElement(ns + "Id", "NOTPROVIDED"))
                    : new XElement(ns + "BIC", payment.DebtorAgentBIC.BIC))),
                new XElement(ns + "ChrgBr", "SLEV"),
                payment.TransactionInformations.Select(t => new XElement(ns + "CdtTrfTxInf",
                    new XElement(ns + "PmtId", new XElement(ns + "EndToEndId", "NOTPROVIDED")),
                    new XElement(ns + "Amt", new XElement(ns + "InstdAmt", new XAttribute("Ccy", t.AmountCurrency ?? "EUR"), FormatAmount(t.Amount))),
                    t.CreditorAgentBIC == SepaBIC.NullBIC ? null : new XElement(ns + "CdtrAgt", new XElement(ns + "FinInstnId", new XElement(ns + "BIC", t.CreditorAgentBIC.BIC))),
                    new XElement(ns + "Cdtr", new XElement(ns + "Nm", t.Creditor.Name)),
                    new XElement(ns + "CdtrAcct", new XElement(ns + "Id", new XElement(ns + "IBAN", t.CreditorAccountIBAN.IBAN))),
                    string.IsNullOrEmpty(t.RemittanceInformation) ? null : new XElement(ns + "RmtInf", new XElement(ns + "Ustrd", t.RemittanceInformation)))));
        }

        private static string FormatAmount(decimal amount) => amount.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
