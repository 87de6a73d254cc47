/*
 * Base for the template editor's context menu providers, which return menu entries in three
 * collections: a filter list and two maps from each entry to a factory that returns an object.
 * Each collection is created on first read, and assigning null makes the next read create a fresh
 * empty one. GetToolStripFilters stores the type and render data and fills the filter list from
 * FilterFinder. The snippet and item getters return their maps unchanged, so subclasses can fill
 * them first. FilterList scans the render data's filter classes by reflection instead, and falls
 * back to the stored PropertyType and RenderData when called without arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using melveFen.ContextMenu;
using melveFen.Forms.Templates.Other;
using melveFen.Classes.Templates.Filter;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates.TemplateEditor
{
    public abstract class DotLiquidContextMenuItem
    {
        private List<DotLiquidToolStripItem> _toolStripFilters;
        private Dictionary<DotLiquidToolStripItem, Func<object>> _toolStripCodeSnippets;
        private Dictionary<DotLiquidToolStripItem, Func<object>> _toolStripMenuItems;

        /// <summary>
        /// Set by GetToolStripFilters and used by FilterList as the render data when its own
        /// argument is null.
        /// </summary>
        public IRenderData RenderData { get; set; }
        /// <summary>
        /// Default type for FilterList; while it is null, FilterList called without a type returns
        /// an empty list.
        /// </summary>
        public Type PropertyType { get; set; }

        public Dictionary<DotLiquidToolStripItem, Func<object>> ToolStripItems
        {
            get
            {
                if (_toolStripMenuItems == null)
                {
                    _toolStripMenuItems = new Dictionary<DotLiquidToolStripItem, Func<object>>();
                }

                return _toolStripMenuItems;
            }
            set => _toolStripMenuItems = value;
        }

        public List<DotLiquidToolStripItem> ToolStripFilters
        {
            get
            {
                if (_toolStripFilters == null)
                {
                    _toolStripFilters = new List<DotLiquidToolStripItem>();
                }

                return _toolStripFilters;
            }
            set => _toolStripFilters = value;
        }

        public Dictionary<DotLiquidToolStripItem, Func<object>> ToolStripCodeSnippets
        {
            get
            {
                if (_toolStripCodeSnippets == null)
                {
                    _toolStripCodeSnippets = new Dictionary<DotLiquidToolStripItem, Func<object>>();
                }

                return _toolStripCodeSnippets;
            }
            set => _toolStripCodeSnippets = value;
        }

        /// <summary>
        /// Adds one entry for each filter that FilterFinder reports for renderData.Filters and
        /// type, then returns the ToolStripFilters list itself rather than a copy.
        /// </summary>
        public virtual List<DotLiquidToolStripItem> GetToolStripFilters(Type type, IRenderData renderData)
        {
            PropertyType = type;
            RenderData = renderData;
            foreach (var filter in FilterFinder.Instance.Find(renderData.Filters, type))
            {
                var dotLiquidToolStripItem = new DotLiquidToolStripItem(filter);
                // The lambda captures this iteration's filter, so each entry's Method builds a
                // DotLiquidContextFilters for its own filter, and only when it is invoked.
                dotLiquidToolStripItem.Method = () => new DotLiquidContextFilters(filter);
                ToolStripFilters.Add(dotLiquidToolStripItem);
            }

            return ToolStripFilters;
        }

        /// <summary>
        /// Returns the snippet map as it stands, and type and renderData are not used here;
        /// overriding methods replace and fill the map, then call this to return it.
        /// </summary>
        public virtual Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripCodeSnippets(Type type,
            IRenderData renderData)
        {
            return ToolStripCodeSnippets;
        }

        /// <summary>
        /// Like the snippet getter, this returns ToolStripItems unchanged; an override that
        /// replaces the map returns its own instance directly.
        /// </summary>
        public virtual Dictionary<DotLiquidToolStripItem, Func<object>> GetToolStripItems(Type type,
            IRenderData renderData)
        {
            return ToolStripItems;
        }

        /// <summary>
        /// Example: with type string and a filter class declaring public Upcase(string),
        /// Pad(object) and Join(DotLiquid.Context, string), the result holds Upcase and Join, and
        /// Pad is dropped because object accepts every type. Both arguments default to the stored
        /// values, and if either is still null the result is an empty list.
        /// </summary>
        public List<MethodInfo> FilterList(Type type = null, IRenderData renderData = null)
        {
            if (type == null)
            {
                type = PropertyType;
            }

            if (renderData == null)
            {
                renderData = RenderData;
            }

            List<MethodInfo> filterMethods = new List<MethodInfo>();
            if (renderData != null && type != null)
            {
                foreach (var filterType in renderData.Filters)
                {
                    // GetMethods returns the public methods of each filter class, inherited ones
                    // included, and CheckFilterParameters then removes most of them; every
                    // matching overload is added separately.
                    filterMethods.AddRange(filterType.GetMethods()
                        .Where(
                            method => CheckFilterParameters(type, method)
                        ));
                }
            }

            return filterMethods;
        }


        /// <summary>
        /// Returns false for methods inherited from a base type, where DeclaringType differs from
        /// ReflectedType, and for methods without parameters. Otherwise the type must fit the first
        /// parameter, or the second one when the first is exactly DotLiquid.Context.
        /// </summary>
        private static bool CheckFilterParameters(Type type, MethodInfo method)
        {
            if (method.DeclaringType != method.ReflectedType)
            {
                return false;
            }

            var parameterInfo = method.GetParameters();
            var firstParameter = parameterInfo.FirstOrDefault();
            if (firstParameter == null)
            {
                return false;
            }

            var isFirstParameterAssignable = firstParameter.ParameterType.IsAssignableFrom(type) &&
                                             firstParameter.ParameterType != typeof(object);
            // This is an exact comparison, so a parameter whose type is a class derived from
            // DotLiquid.Context does not count as the context slot.
            var isFirstParameterContext = firstParameter.ParameterType == typeof(DotLiquid.Context);
            var secondParameter = parameterInfo.Skip(1).FirstOrDefault();
            var isSecondParameterAssignable = secondParameter != null &&
                                              secondParameter.ParameterType.IsAssignableFrom(type) &&
                                              secondParameter.ParameterType != typeof(object);
            return isFirstParameterAssignable || (isFirstParameterContext && isSecondParameterAssignable);
        }
    }
}
