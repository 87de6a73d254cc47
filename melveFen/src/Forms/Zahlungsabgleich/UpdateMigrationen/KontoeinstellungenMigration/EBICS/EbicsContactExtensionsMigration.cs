/*
 * Extension methods that read an EbicsContact from an XML string and write it back, with EBICS
 * version H005 unless another is passed. Loading parses the text and hands its root element to the
 * contact; saving returns the root element's outer XML, or null when no document or root element
 * is built.
 */
using System;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS
{
    internal static class EbicsContactExtensionsMigration
    {
        internal static void LoadXmlMigration(this EbicsContact ebicsContact, string xml, EbicsVersion ebicsVersion = EbicsVersion.H005)
        {
            if (ebicsContact == null)
            {
                throw new ArgumentNullException(nameof(ebicsContact));
            }

            // Blank or whitespace-only XML leaves the contact as it is.
            if (string.IsNullOrWhiteSpace(xml))
            {
                return;
            }

            var newXmlDocument = new System.Xml.XmlDocument();
            newXmlDocument.LoadXml(xml);
            ebicsContact.ParseXml(newXmlDocument.DocumentElement, ebicsVersion);
        }

        internal static string SaveXmlMigration(
            this EbicsContact ebicsContact,
            EbicsVersion version = EbicsVersion.H005)
        {
            var xmlDocument = ebicsContact.BuildXmlDocument(version);
            return xmlDocument?.DocumentElement?.OuterXml;
        }
    }
}
