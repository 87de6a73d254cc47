/*
 * Round-trips an EbicsAccountInfo through an XML string. LoadXml parses the text into an
 * XmlDocument and passes its root element to the account's own ParseXml. SaveXml asks the account
 * to build a document and returns the outer XML of its root element.
 */
using System.Xml;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Extensions;

internal static class EbicsAccountInfoExtensions
{
    #region Methods

    internal static void LoadXml(this EbicsAccountInfo accountInfo, string xml, EbicsVersion version = EbicsVersion.H005)
    {
        // Any exception from parsing or from ParseXml is swallowed, so the caller gets no signal
        // that loading failed.
        try
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);

            // Das Root-Element holen und an ParseXml übergeben
            accountInfo.ParseXml(xmlDocument.DocumentElement, version);
        }
        catch
        {
            // ignored
        }
    }

    internal static string SaveXml(this EbicsAccountInfo accountInfo, EbicsVersion version = EbicsVersion.H005)
    {
        // Returns null when BuildXmlDocument yields no document or the document has no root
        // element.
        return accountInfo.BuildXmlDocument(version)?.DocumentElement?.OuterXml;
    }

    #endregion
}
