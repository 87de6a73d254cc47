/*
 * Checks XML in two ways: against an XSD given as text, and against a tree of ValidationOption
 * nodes that fixes how often named child elements may occur. The XSD variants throw or report the
 * first schema violation. The tree variant walks the elements recursively, collects the messages
 * from every level and returns them joined in one exception.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Schema;

namespace melveFen.Classes.Auftragsimport;

public class XmlValidator
{
    public static void Validate(XDocument document, string xsdString)
    {
        StringReader stringReader = new StringReader(xsdString);
        XmlSchemaSet schemaSet = new XmlSchemaSet();
        // Read with no handler, so a malformed XSD throws; TryValidate catches only
        // XmlSchemaValidationException, so this and XML parse errors still propagate.
        schemaSet.Add(XmlSchema.Read(stringReader, null)!);

        // With a null handler, the first validation error is thrown as
        // XmlSchemaValidationException.
        document.Validate(schemaSet, null);
    }

    public static bool TryValidate(string xml, string xsdString, out XmlSchemaValidationException? exception)
    {
        return TryValidate(XDocument.Parse(xml), xsdString, out exception);
    }

    public static bool TryValidate(
        XDocument document,
        string xsdString,
        out XmlSchemaValidationException? exception
    )
    {
        exception = null;

        try
        {
            Validate(document, xsdString);
            return true;
        }
        catch (XmlSchemaValidationException ex)
        {
            exception = ex;
            return false;
        }
    }

    /// <summary>
    /// If the element's own name matches the option's name (case-insensitive), the child options
    /// are checked on the element itself. Otherwise every direct child named Notename is checked
    /// against each child option. Elements(Notename) matches exact, case-sensitive names without a
    /// namespace.
    /// </summary>
    public static bool TryValidate(XElement element, ValidationOption validationOption, out Exception? exception)
    {
        exception = null;

        List<string> messages = new List<string>();
        bool success = true;

        foreach (ValidationOption childOption in validationOption.Childrens)
        {
            if (element.Name.LocalName.Equals(validationOption.Notename, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!TryValidate(element, childOption, out Exception? childExeption) && childExeption is not null)
                {
                    messages.AddRange(childExeption.Message.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries));
                    success = false;
                }
                continue;
            }


            foreach (XElement childElement in element.Elements(validationOption.Notename))
            {
                if (!TryValidate(childElement, childOption, out Exception? childExeption) && childExeption is not null)
                {
                    messages.AddRange(childExeption.Message.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries));
                    success = false;
                }
            }
        }

        // The count check applies only when the element is the parent, not the node itself, and
        // Max -1 means no upper limit. Example: option Order (min 1, max 1) on <Orders> with two
        // <Order> children gives a count of 2, which is over 1, so the "darf maximal 1" message is
        // added.
        int count = element.Elements(validationOption.Notename).Count();

        // Wir überprüfen erst nach allen Kindern, da äußere Änforderung wichtiger sind als innere (zb zeige intieressenter mehr
        // nutzen als falsche email adresse)
        if (!element.Name.LocalName.Equals(validationOption.Notename, StringComparison.InvariantCultureIgnoreCase)
            && (count < validationOption.Min || (validationOption.Max != -1 && count > validationOption.Max))
           )
        {
            messages.Add($"Das Element '{validationOption.Notename}' hat eine ungültige Anzahl an Vorkommen. "
                + $"Das Element {(count < validationOption.Min
                    ? $"muss mindestens {validationOption.Min}"
                    : $"darf maximal {validationOption.Max}")} mal vorkommen."
            );
            success = false;
        }

        if (!success)
        {
            // Distinct removes repeated messages from sibling elements that fail the same rule.
            exception = new Exception(string.Join(Environment.NewLine, messages.Distinct()));
        }

        return success;
    }
}
