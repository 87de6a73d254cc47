/*
 * Parses the text with line information and collects every problem instead of stopping at the
 * first one; the method returns true only when none was found. It checks the root's name, which
 * direct children are allowed, and the type or name attributes that blocks, shadows, fields,
 * values and statements must carry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using CYLATRO.Wawi.Blockly.Core.Contracts;

namespace CYLATRO.Wawi.Blockly.Core
{
    /// <summary>
    /// Checks that a script is in the form the Blockly editor loads (Blockly.Xml.domToWorkspace): an &lt;xml&gt; root
    /// holding blocks and variables, each block and shadow with its type, each field, value and statement with its
    /// name.
    /// </summary>
    public class BlocklyService : IBlocklyService
    {
        private static readonly string[] TopElements = { "block", "shadow", "variables", "comment" };
        private static readonly string[] NamedElements = { "field", "value", "statement" };

        public bool ValidateXmlForBlockly(string xml, out string[] errorMessages)
        {
            var errors = new List<string>();
            XElement root = null;
            try
            {
                // When the text is not XML, root stays null and that single message is the only
                // error returned.
                root = XElement.Parse(xml, LoadOptions.SetLineInfo);
            }
            catch (XmlException e)
            {
                errors.Add($"Kein gültiges XML: {e.Message}");
            }

            if (root != null)
            {
                // A wrong root name is reported, but its contents are still checked below.
                if (root.Name.LocalName != "xml")
                {
                    errors.Add($"Das Wurzelelement ist <{root.Name.LocalName}>, erwartet wird <xml>.");
                }

                // Only the root's direct children are limited to these names; deeper elements are
                // checked only for their attributes. LocalName ignores any namespace.
                errors.AddRange(root.Elements().Where(e => !TopElements.Contains(e.Name.LocalName))
                    .Select(e => $"Unerwartetes Element <{e.Name.LocalName}> in Zeile {Line(e)}."));
                // Descendants leaves out the root itself; a type that is empty or only whitespace
                // counts as missing.
                errors.AddRange(root.Descendants().Where(e => (e.Name.LocalName == "block" || e.Name.LocalName == "shadow") && string.IsNullOrWhiteSpace((string)e.Attribute("type")))
                    .Select(e => $"Dem Block in Zeile {Line(e)} fehlt sein Typ."));
                errors.AddRange(root.Descendants().Where(e => NamedElements.Contains(e.Name.LocalName) && string.IsNullOrWhiteSpace((string)e.Attribute("name")))
                    .Select(e => $"Dem Element <{e.Name.LocalName}> in Zeile {Line(e)} fehlt sein Name."));
            }

            errorMessages = errors.ToArray();
            return errors.Count == 0;
        }

        /// <summary>
        /// Valid because the parse used SetLineInfo; the numbers count from 1.
        /// </summary>
        private static int Line(XElement element) => ((IXmlLineInfo)element).LineNumber;
    }
}
