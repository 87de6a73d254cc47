// Stand-in for the banking SDK's EBICS bank contact (not served by NuGet): the bank access, kept as XML in the module's
// settings; the stand-in keeps the contact's element as it was read.
using System.Xml;

namespace Galvira.EBICS
{
    public class EbicsContact
    {
        private string _xml;

        public void ParseXml(XmlElement element, EbicsVersion version)
        {
            _xml = element?.OuterXml;
        }

        public XmlDocument BuildXmlDocument(EbicsVersion version)
        {
            var document = new XmlDocument();
            document.LoadXml(_xml ?? "<EbicsContact/>");
            return document;
        }
    }
}
