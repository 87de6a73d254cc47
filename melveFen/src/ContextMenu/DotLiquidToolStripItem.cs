/*
 * A WinForms menu item for the DotLiquid context menu that shows a text with a tooltip and can
 * build an HTML help text. Built from text and a description, its long description is that
 * description. Built from a FilterInfo, the HTML is created on the first read of LongDescription
 * and cached. CreateDescription assembles a heading with display and method names, the
 * description, examples from the predefined filters, and a details section with the parameter list
 * and return type. Predefined entries without an Example get a generated Liquid sample, while
 * entries with an Example show it as given.
 */
using System;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.Templates.Filter;
using System.Windows.Forms;
using DotLiquid;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.ContextMenu
{
    public class DotLiquidToolStripItem : ToolStripMenuItem
    {
        /// <summary>
        /// Caches the long description. The text constructor fills it immediately, and the
        /// FilterInfo path fills it on first read.
        /// </summary>
        private string _longDescription;
        public DotLiquidToolStripItem(string text, string description)
            :base(text)
        {
            Description = description;
            _longDescription = description;
            this.ToolTipText = Description;
        }

        public DotLiquidToolStripItem(FilterInfo filterInfo)
            :base(filterInfo.DisplayName)
        {
            FilterInfo = filterInfo;
            Description = filterInfo.Description;
            this.ToolTipText = Description;
        }

        public string Description { get; private set; }

        public string LongDescription
        {
            get
            {
                // It is built only once, and it stays null when neither a description nor a
                // FilterInfo was supplied.
                if (_longDescription == null && FilterInfo != null)
                {
                    // ReSharper disable once AssignNullToNotNullAttribute
                    _longDescription = CreateDescription(FilterInfo);
                }

                return _longDescription;
            }
        }

        /// <summary>
        /// Hidden from designer serialization, so the forms designer writes no code for these
        /// runtime-only properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FilterInfo FilterInfo { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<object> Method { get; set; }

        private string CreateDescription(FilterInfo filterInfo)
        {
            var parameter = filterInfo.MethodInfo.GetParameters()
                .Where(param => param.ParameterType != typeof(Context));

            // Parameters (String input, Int32 length) give "String input, Int32 length, " here,
            // and the trims below reduce this to "String input, Int32 length".
            var parameterForDescription = parameter.Select(param => $"{param.ParameterType.Name} {param.Name}")
                .ToList()
                .Aggregate("", (current, result) => (current + result) + ", ");


            var filterName = filterInfo.MethodInfo.Name;
            var display = filterInfo.MethodInfo.DisplayName();
            var description = filterInfo.Description;
            parameterForDescription = parameterForDescription.Trim().Trim(',').Trim();
            var returnType = filterInfo.MethodInfo.ReturnType.Name;
            var example = "";

            // Each predefined entry appends one example block in list order.
            if (filterInfo.PredefinedFilter.Any())
            {
                filterInfo.PredefinedFilter.ToList().ForEach(preFilter =>
                {
                    var name = preFilter.Name ?? string.Empty;
                    var preDescription = preFilter.Description ?? string.Empty;
                    var preCode = preFilter.Code ?? string.Empty;

                    // The entry's description is dropped when it repeats the filter's own, so the
                    // text is not shown twice.
                    if (preDescription.Equals(description))
                    {
                        preDescription = "";
                    }
                    if (string.IsNullOrEmpty(preFilter.Example))
                    {
                        // Without an InputExample, the literal "{0}" is placed in the sample as
                        // the input value.
                        var typeExample = "{0}";
                        if (! string.IsNullOrEmpty(preFilter.InputExample))
                        {
                            typeExample = preFilter.InputExample;
                        }
                        example += CreateExample(
                            typeExample,
                            name,
                            preDescription,
                            preCode);
                    }
                    else
                    {
                        // A given Example is shown as it is and is not rendered.
                        example += PrepareExample(preFilter.Example, name, preDescription);
                    }
                });
            }
            

            return $@"
<br/>
<h1>{display} ({filterName})</h1>
{description}
{example}
<br/>
<h3>Details</h3>
Parameter:  {parameterForDescription} <br/>
Rückgabe:  {returnType} 
";
        }

        private static string CreateExample(string typeExample, string name, string description, string code)
        {
            // An empty input sample gives no example block at all.
            if (string.IsNullOrEmpty(typeExample))
            {
                return string.Empty;
            }
            
            // If this HTML is rendered as a Liquid template, the raw block shows the code
            // literally and the second copy is replaced by its output, so the reader sees the code
            // followed by its result. The xmp element keeps the braces as plain text.
            return
$@"<h3>Beispiel - {name}</h3>
{description}<br/>
<xmp>{{% raw %}}{{{{ {typeExample} | {code} }}}}{{% endraw %}} --> {{{{ {typeExample} | {code} }}}}</xmp><br/>
";
        }

        private static string PrepareExample(string example, string name, string description)
        {
            // Entries with an empty Example contribute nothing.
            if (string.IsNullOrEmpty(example))
            {
                return string.Empty;
            }

            return
$@"<h3>Beispiel - {name}</h3>
{description}<br/>
<xmp>{example}</xmp><br/>
";
        }
    }
}
