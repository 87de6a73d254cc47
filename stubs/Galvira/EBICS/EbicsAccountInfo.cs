// Stand-in for the banking SDK's EBICS account record (not served by NuGet): the account as the bank lists it, kept as
// XML in the module's settings.
using System.Xml;
using System.Xml.Linq;

namespace Galvira.EBICS
{
    public class EbicsAccountInfo
    {
        public string IBAN { get; set; }

        public string BIC { get; set; }

        public string AcctNo { get; set; }

        public string BankCode { get; set; }

        public string ID { get; set; }

        public string Currency { get; set; }

        public string AccountHolder { get; set; }

        /// <summary>The roles of the account's holder, number and bank code in the bank's data (e.g. "Inhaber", "Nummer", "BLZ").</summary>
        public string AccountHolderRole { get; set; }

        public string AcctNoRole { get; set; }

        public string BankCodeRole { get; set; }

        /// <summary>Reads the account as <see cref="BuildXmlDocument"/> writes it.</summary>
        public void ParseXml(XmlElement element, EbicsVersion version)
        {
            var account = XElement.Parse(element.OuterXml);
            IBAN = (string)account.Attribute("IBAN");
            BIC = (string)account.Attribute("BIC");
            AcctNo = (string)account.Attribute("AcctNo");
            BankCode = (string)account.Attribute("BankCode");
            ID = (string)account.Attribute("ID");
            Currency = (string)account.Attribute("Currency");
            AccountHolder = (string)account.Attribute("AccountHolder");
        }

        public XmlDocument BuildXmlDocument(EbicsVersion version)
        {
            var document = new XmlDocument();
            document.LoadXml(new XElement("EbicsAccountInfo", new XAttribute("IBAN", IBAN ?? ""), new XAttribute("BIC", BIC ?? ""),
                new XAttribute("AcctNo", AcctNo ?? ""), new XAttribute("BankCode", BankCode ?? ""), new XAttribute("ID", ID ?? ""),
                new XAttribute("Currency", Currency ?? ""), new XAttribute("AccountHolder", AccountHolder ?? "")).ToString());
            return document;
        }
    }
}
