/*
 * Wraps an EbicsAccountInfo's XML parsing and building for the migration: LoadXmlMigration parses
 * a string into a document and hands its root element to ParseXml, and SaveXmlMigration returns
 * the root element's outer XML.
 */
#nullable enable

using Galvira.EBICS;
using System.Xml;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS;

internal static class EbicsAccountInfoExtensionsMigration
{
    internal static void LoadXmlMigration(this EbicsAccountInfo accountInfo, string xml, EbicsVersion version = EbicsVersion.Auto25)
    {
        try
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            accountInfo.ParseXml(doc.DocumentElement, version);
        }
        catch
        {
            // nothing to do
        }
    }

    internal static string? SaveXmlMigration(this EbicsAccountInfo accountInfo, EbicsVersion version = EbicsVersion.Auto25)
    {
        var xml = accountInfo.BuildXmlDocument(version);
        // Yields null when BuildXmlDocument returns null or when the document has no root element.
        return xml?.DocumentElement?.OuterXml;
    }
}
