using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec.Templates.Renderer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace melveFen.ContextMenu
{
    /// <summary>
    /// Builds a Liquid for loop over a collection that prints one "Name: {{ item.Name }}" line for
    /// each visible property of the item type.
    /// </summary>
    public class DotLiquidContextEnumerable : ICanReturnDotLiquidPath
    {
        #region construct_teardown
        public DotLiquidContextEnumerable(Type type, IRenderData renderData)
        {
            ListType = type;
        }

        #endregion

        #region properties

        public Type ListType { get; set; }

        public Type ListItemType
        {
            get
            {
                if (_listItemType == null)
                {
                    // The item type comes from the public property named "Item", the indexer of
                    // list types. ListType must have exactly one such property; otherwise
                    // ListItemPropertyInfo is null here or GetProperty throws for an ambiguous
                    // match.
                    _listItemType = ListItemPropertyInfo.PropertyType;
                }
                return _listItemType;
            }
            // A value set here only changes the loop variable name via ListItemName. PropertyList
            // still reads the indexer type directly.
            set => _listItemType = value;
        }

        private PropertyInfo ListItemPropertyInfo => ListType.GetProperty("Item");

        /// <summary>
        /// Represents the property list for the repeat block
        /// </summary>
        protected IEnumerable<NamedPropertyInfo> PropertyList
        {
            get
            {
                List<NamedPropertyInfo> ret = new List<NamedPropertyInfo>();
                // With no "Item" property the list stays empty, and the loop body then contains no
                // property lines.
                if (null != ListItemPropertyInfo)
                {
                    ret.AddRange(
                        PropertyFinder.Instance.GetProperties(ListItemPropertyInfo.PropertyType,
                            VisibleAttributeModes.Visible));
                }
                return ret;
            }
        }

        /// <summary>
        /// Represents the list name by full name
        /// </summary>
        protected string ListName => FullPath.Split('.').Last();

        /// <summary>
        /// Represents item display name
        /// </summary>
        protected string ListItemName
        {
            get
            {
                // The display name from attributes is preferred and becomes the loop variable
                // name. The plain type name is used when none is set.
                var ret = AttributesHelper.DisplayName(ListItemType);
                return string.IsNullOrEmpty(ret) ? ListItemType.Name : ret;
            }
        }

        #endregion

        #region Implementation of ICanReturnDotLiquidPath

        private string _dotLiquidPath;
        private Type _listItemType;

        /// <summary>
        /// Represents the liquid path
        /// </summary>
        public string DotLiquidPath
        {
            get
            {
                if (_dotLiquidPath == null)
                {
                    _dotLiquidPath = GetForLoop(ListItemName, FullPath);
                }
                return _dotLiquidPath;
            }
            set => _dotLiquidPath = value;
        }

        /// <summary>
        /// Returns a new instance of the foreach loop
        /// </summary>
        /// <param name="listItemName">Name of the collection item</param>
        /// <param name="fullListName">Full name of the collection</param>
        /// <param name="secondLevel">Represents the state if it's a second or deeper level</param>
        /// <returns>A new instance of the foreach loop</returns>
        private string GetForLoop(string listItemName, string fullListName, bool secondLevel = false)
        {
            // For example, with listItemName "Position" and fullListName "Auftrag.Positionen" this
            // gives "{% for Position in Auftrag.Positionen -%}", then lines like "Menge: {{
            // Position.Menge }}", then "{% endfor -%}".
            return
                $"\r\n{{% for {listItemName} in {fullListName} -%}}\r\n\r\n{GetAllProperties(listItemName, secondLevel)}\r\n    \r\n{{% endfor -%}}\r\n";
        }

        /// <summary>
        /// Creates a list of all properties as liquid code
        /// </summary>
        /// <param name="listItemName">Name of the collection item</param>
        /// <param name="secondLevel">Optional parameter representing the state if it's a second or deeper level</param>
        /// <returns>A list of all properties as liquid code</returns>
        protected string GetAllProperties(string listItemName, bool secondLevel = false)
        {
            var ret =
                PropertyList.Select(prop =>
                {
                    var elementName = $"{listItemName}.{prop.FullName}";
                    return $"{prop.FullName}: {{{{ {elementName} }}}}";
                }).ToList();

            // Property lines are joined with "\n", while the surrounding loop lines use "\r\n".
            return string.Join("\n", ret);
        }

        /// <summary>
        /// Gets or sets the full path to the target
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets the selection start position of the template text box
        /// </summary>
        public int SelectionStart { get; set; }

        /// <summary>
        /// Gets or sets the selection length in the template text box
        /// </summary>
        public int SelectionLength { get; set; }

        #endregion
    }
}
