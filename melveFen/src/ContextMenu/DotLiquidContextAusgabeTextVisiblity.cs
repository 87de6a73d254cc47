/*
 * Builds a DotLiquid snippet that assigns the value at FullPath, passed through a Sprache filter,
 * to a variable named after the path's last segment, and prints "name: value" only when the
 * IsFilled filter reports that variable as filled. The Sprache argument is the variable path
 * "Vorgang.Sprache" for EbayVorlageRenderData, or otherwise a quoted literal read lazily from the
 * repository's StandardSprache. Callers set FullPath before reading DotLiquidPath.
 */
using System;
using System.Linq;
using prireTec.classes.Models.Sprache;
using prireTec.classes.Models.Sprache.Interface;
using prireTec.Templates.Renderer;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.ContextMenu
{
    public class DotLiquidContextAusgabeTextVisiblity : ICanReturnDotLiquidPath
    {
        /// <summary>
        /// Created on the first non-Ebay read of Sprache and then reused.
        /// </summary>
        private SpracheUsedRepository _spracheUsedRepository;
        private bool _isEbayVorlage;
        public DotLiquidContextAusgabeTextVisiblity(Type type, IRenderData renderData)
        {
            // The render data type is checked once here, and Sprache relies on that stored result.
            _isEbayVorlage = renderData is EbayVorlageRenderData;

        }

        public string DotLiquidPath
        {
            get
            {
                // Example: FullPath "Vorgang.Kunde.Name" gives the variable "Name", so the first
                // line becomes "{% assign Name = Vorgang.Kunde.Name  | Sprache : … -%}". Doubled
                // braces in the interpolated string come out as single braces.
                var propertieName = ProperteName;
                // The name is empty when FullPath is empty or ends with a dot, and then no snippet
                // is produced.
                if (string.IsNullOrEmpty(propertieName))
                {
                    return string.Empty;
                }

                return
$@"{{% assign {
                        propertieName
                    } = {
                        FullPath
                    }  | Sprache : {Sprache} -%}}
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
            // Assignments are ignored because the path is always derived from FullPath.
            set { }
        }

        public string Sprache
        {
            get
            {
                if (_isEbayVorlage)
                {
                    return "Vorgang.Sprache";
                }

                if (_spracheUsedRepository == null)
                {
                    _spracheUsedRepository = new SpracheUsedRepository();
                }
                // The single quotes make Liquid read the name as a string literal, whereas the
                // Ebay branch hands over a variable that is resolved at render time.
                return $"'{((ISpracheProperties)_spracheUsedRepository.StandardSprache).NameDeu}'";
            }
        }

        /// <summary>
        /// Split on a null FullPath throws, so FullPath must be set before DotLiquidPath is read.
        /// </summary>
        private string ProperteName => FullPath.Split('.').Last();

        public string FullPath { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
    }
}
