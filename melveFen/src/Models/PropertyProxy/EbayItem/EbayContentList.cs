/*
 * Exposes eBay content entries to DotLiquid templates. Each entry is a drop holding a Name and a
 * Wert. The list builds a for-loop snippet over its FullPath, together with the character range to
 * select in that snippet.
 */
using System.Collections.Generic;
using DotLiquid;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Forms.Templates.TemplateEditor.Attribute;

namespace melveFen.Models.PropertyProxy.EbayItem
{
    [DotLiquidContextBasic(Type = typeof(string))]
    [DotLiquidContextCustomTextEdit]
    internal class EbayContentItemDrop : Drop
    {
        public EbayContentItemDrop(string name, string wert)
        {
            Name = name;
            Wert = wert;
        }

        [Visible(VisibleAttributeModes.UserOnly)]
        public string Name { get; private set; }

        [Visible(VisibleAttributeModes.UserOnly)]
        public string Wert { get; private set; }

        /// <summary>
        /// Liquid output is the drop itself and ToString gives only Wert. Name is reached only through the item's
        /// own property.
        /// </summary>
        public override object ToLiquid()
        {
            // Returning the drop itself lets templates read Name and Wert by property, while
            // printing the bare drop yields Wert.
            return this;
        }

        public override string ToString()
        {
            return Wert;
        }
    }

    /// <summary>
    /// Liste für die einzelnen Ebay Inhalte
    /// </summary>
    internal class EbayContentList : List<EbayContentItemDrop>, ICanReturnDotLiquidPath
    {
        public string DotLiquidPath
        {
            get
            {
                // Doubled braces are format escapes, so FullPath "A.Texte" gives "{% for text in
                // A.Texte -%}", then CRLF, three spaces and "{{ text.Name }}: {{ text.Wert }}".
                return string.Format("{{% for text in {0} -%}}\r\n   {{{{ text.Name }}}}: {{{{ text.Wert }}}}\r\n{{% endfor -%}}", FullPath);
            }

            set { }
        }

        public string FullPath { get; set; }

        public int SelectionStart
        {
            get
            {
                // The 15-character loop prefix, the 4-character " -%}", the CRLF and the 3-space
                // indent add up to 24, so the start falls on the first "{{". With "A.Texte" (7
                // characters) that is 31. A null FullPath throws here.
                return 24 + FullPath.Length;
            }

            set
            {

            }
        }

        public int SelectionLength
        {
            get
            {
                return 33;
            }

            set
            {

            }
        }
    }
}
