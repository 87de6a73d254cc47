/*
 * Converts export templates to and from an XML document. Import reads the name, description,
 * filename template, existing-file action, type and embedded XSLT root element into a new
 * ctrlExportvorlage, and ToXml writes the same layout back, so a document produced by ToXml can be
 * read by Import.
 */
using System;
using System.Linq;
using prireTec.classes.solsaTec;
using System.Xml.Linq;
using melveFen.Classes.Exceptions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Database
{
	[Description("Vorlagen für den Export")]
	public class ctrlExportvorlage : cylatroExportvorlage
	{
		public static cylatroExportvorlage Import(XDocument xDocument)
		{
			// Any failure, such as the Value of an absent element being read or int.Parse
			// rejecting the text, is rethrown as InvalidFileFormatException.
			try
			{
				var xElement = xDocument.Element("CYLATROInformationen");
				var inform = xElement.Element("VersanddatenExportVorlage");
				// The string casts yield null, not an exception, when the element is absent.
				var name = (string) inform.Element("Name");
				var description = (string) inform.Element("Beschreibung");
				var filenameTemplate = (string) inform.Element("DateinameVorlage");
				var existingFileAction = int.Parse(inform.Element("BestehendeDateiAktion").Value);
				var type = int.Parse(inform.Element("Typ").Value);
				// Keeps only the root element inside XsltVorlage, not the XsltVorlage tag itself.
				var content = xElement.Element("Vorlage").Element("XsltVorlage").Elements().First().ToString();


				return new ctrlExportvorlage
				{
					cName = name,
					cBeschreibung = description,
					cFilenameTemplate = filenameTemplate,
					nExistingFileAction = (ExistingFileActions) existingFileAction,
					cContentXml = content,
					nType = (ExportVorlagenTyp)type
				};
			}
			catch (Exception ex)
			{
				throw new InvalidFileFormatException(ex);
			}
		}

		private static string getElementValue(XElement element)
		{
			return element != null ? element.Value : string.Empty;
		}

		public static XDocument ToXml(cylatroExportvorlage oVorlage)
		{
			// cContentXml must parse as one well-formed element, otherwise XElement.Parse throws
			// before the document is built.
			var doc = new XDocument(
				new XElement("CYLATROInformationen",
					new XElement("VersanddatenExportVorlage",
						new XElement("Name", oVorlage.cName),
						new XElement("Beschreibung", oVorlage.cBeschreibung),
						new XElement("DateinameVorlage", oVorlage.cFilenameTemplate),
						new XElement("BestehendeDateiAktion", (int) oVorlage.nExistingFileAction),
						new XElement("Typ", (int) oVorlage.nType)),
					new XElement("Vorlage",
						new XElement("XsltVorlage", XElement.Parse(oVorlage.cContentXml))
					)
				));

			return doc;
		}
	}
}
