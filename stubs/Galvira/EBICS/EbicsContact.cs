// Stand-in for the banking SDK's EBICS bank contact (not served by NuGet): the subscriber at a bank (host, partner and
// user ids, the kind of his security medium, whether the bank's and his keys are exchanged), kept as XML in the
// module's settings. Sending an order needs the bank's EBICS server, which is not reached.
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Galvira.EBICS
{
    public class EbicsContact
    {
        public Guid ContactGuid { get; set; } = Guid.NewGuid();

        public string ContactName { get; set; }

        public string HostID { get; set; }

        public string PartnerID { get; set; }

        public string UserID { get; set; }

        public string SystemID { get; set; }

        public string Url { get; set; }

        public string SecurityMediumID { get; set; }

        public EbicsSecurityMediumType SecurityMediumType { get; set; } = EbicsSecurityMediumType.None;

        public bool HaveBankKeys { get; set; }

        public bool HaveUserKeys { get; set; }

        public void ParseXml(XmlElement element, EbicsVersion version)
        {
            var contact = XElement.Parse(element.OuterXml);
            ContactGuid = Guid.TryParse((string)contact.Attribute("ContactGuid"), out var guid) ? guid : ContactGuid;
            ContactName = (string)contact.Attribute("ContactName");
            HostID = (string)contact.Attribute("HostID");
            PartnerID = (string)contact.Attribute("PartnerID");
            UserID = (string)contact.Attribute("UserID");
            SystemID = (string)contact.Attribute("SystemID");
            Url = (string)contact.Attribute("Url");
            SecurityMediumID = (string)contact.Attribute("SecurityMediumID");
            SecurityMediumType = Enum.TryParse((string)contact.Attribute("SecurityMediumType"), out EbicsSecurityMediumType type) ? type : EbicsSecurityMediumType.None;
            HaveBankKeys = (bool?)contact.Attribute("HaveBankKeys") ?? false;
            HaveUserKeys = (bool?)contact.Attribute("HaveUserKeys") ?? false;
        }

        public XmlDocument BuildXmlDocument(EbicsVersion version)
        {
            var document = new XmlDocument();
            document.LoadXml(new XElement("EbicsContact", new XAttribute("ContactGuid", ContactGuid), new XAttribute("ContactName", ContactName ?? ""),
                new XAttribute("HostID", HostID ?? ""), new XAttribute("PartnerID", PartnerID ?? ""), new XAttribute("UserID", UserID ?? ""),
                new XAttribute("SystemID", SystemID ?? ""), new XAttribute("Url", Url ?? ""), new XAttribute("SecurityMediumID", SecurityMediumID ?? ""),
                new XAttribute("SecurityMediumType", SecurityMediumType), new XAttribute("HaveBankKeys", HaveBankKeys),
                new XAttribute("HaveUserKeys", HaveUserKeys)).ToString());
            return document;
        }

        /// <summary>The security medium that holds the subscriber's keys.</summary>
        public IEbicsSecurityMedium CreateSecurityMedium()
        {
            return new EbicsSecurityMedium(SecurityMediumType);
        }

        /// <summary>Sends the order to the bank's EBICS server; the stand-in does not reach it and sets the order's technical return code to say so.</summary>
        public EbicsErrorClass Send(EbicsOrder order, IEbicsSecurityMedium medium, EbicsTransport transport)
        {
            order.TechnicalReturnCode = new EbicsReturnCode("091002", $"Der EBICS-Server {Url} ({HostID}) ist nicht erreichbar.");
            return EbicsErrorClass.Fatal;
        }

        /// <summary>Writes the subscriber's keys to a key file; the stand-in holds no keys.</summary>
        public EbicsSecurityMediumErrorCode ExportKeys(string fileName, string password, string confirmedPassword, bool overwrite)
        {
            return EbicsSecurityMediumErrorCode.NoKeys;
        }

        /// <summary>Takes the keys of the subscriber's key file into the contact (kept in the program's database).</summary>
        public void InternalizeKeyFile(IWin32Window owner)
        {
            throw new EbicsException("Die Schlüsseldatei kann ohne den EBICS-Server der Bank nicht übernommen werden.");
        }
    }
}
