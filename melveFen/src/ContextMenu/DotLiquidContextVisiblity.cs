/*
 * Produces a DotLiquid snippet that assigns the value at FullPath, unchanged, to a variable named
 * after the path's last segment, and prints "name: value" only when the IsFilled filter reports
 * that variable as filled. It does the same as the Sprache-aware variant but applies no language
 * filter.
 */
using System;
using System.Linq;
using prireTec.Templates.Renderer;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.ContextMenu
{
    public class DotLiquidContextVisiblity : ICanReturnDotLiquidPath
    {
        public DotLiquidContextVisiblity(Type type, IRenderData renderData)
        {
        }

        public string DotLiquidPath
        {
            get
            {
                var propertieName = ProperteName;
                // FullPath "Artikel.Titel" yields the variable "Titel", while an empty name, such
                // as from a trailing dot, yields no snippet.
                if (string.IsNullOrEmpty(propertieName))
                {
                    return string.Empty;
                }

                return
$@"{{% assign {
                        propertieName
                    } = {
                        FullPath
                    } -%}}
{{% assign {
                        propertieName
                    }IsFilled = {
                        propertieName
                    } | IsFilled -%}}
{{% if {
                        propertieName
                    }IsFilled -%}}
{
    propertieName
}: {{{{ {
    propertieName
} }}}}
{{% endif -%}}";
            }
            // Assignments are ignored because the snippet is derived from FullPath.
            set { }
        }

        /// <summary>
        /// FullPath must be non-null before DotLiquidPath is read, because Split would throw.
        /// </summary>
        private string ProperteName => FullPath.Split('.').Last();

        public string FullPath { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
    }
}
