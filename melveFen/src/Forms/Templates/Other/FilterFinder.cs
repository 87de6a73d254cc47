using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using melveFen.Classes.Templates.Filter;

namespace melveFen.Forms.Templates.Other
{
    /// <summary>
    /// Finds the filters the template editor's menu offers for a field: the public static methods of the render data's
    /// filter classes that take a value of the field's type (first, or after DotLiquid's context).
    /// </summary>
    public class FilterFinder
    {
        public static FilterFinder Instance { get; } = new FilterFinder();

        /// <summary>One <see cref="FilterInfo"/> a filter method that takes a value of <paramref name="type"/>.</summary>
        public IEnumerable<FilterInfo> Find(IEnumerable<Type> filters, Type type)
        {
            if (filters == null || type == null)
            {
                return Enumerable.Empty<FilterInfo>();
            }

            return filters.SelectMany(filter => filter.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                          .Where(method => TakesValue(method, type))
                          .Select(method => new FilterInfo(method))
                          .ToList();
        }

        private static bool TakesValue(MethodInfo method, Type type)
        {
            ParameterInfo parameter = method.GetParameters().SkipWhile(p => p.ParameterType == typeof(DotLiquid.Context)).FirstOrDefault();
            return parameter != null && parameter.ParameterType != typeof(object) && parameter.ParameterType.IsAssignableFrom(type);
        }
    }
}
