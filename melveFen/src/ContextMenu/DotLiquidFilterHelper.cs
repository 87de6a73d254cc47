/*
 * Reads a filter MethodInfo through reflection and exposes menu data: name, display name,
 * description, return type, input parameter and a template for the filter's arguments. The
 * MethodInfo constructor computes the argument template once. It uses the first
 * PredefinedFilterAttribute's code if one is present, or otherwise one placeholder per argument
 * parameter. When any parameter is a DotLiquid Context, one extra leading parameter is skipped
 * before the input and the arguments are picked. The FilterInfo constructor stores only the
 * FilterInfo, so members that read _method need the MethodInfo constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using melveFen.Classes.Templates.Filter;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.ContextMenu
{
    public class DotLiquidFilterHelper
    {
        private MethodInfo _method;
        private FilterInfo _filterInfo;

        public DotLiquidFilterHelper(MethodInfo method)
        {
            // This must be assigned first, because FilterParameter, read below, enumerates
            // _method's parameters.
            _method = method;
            
            
            var predefinedFilterAttributes = _method.GetCustomAttributes<PredefinedFilterAttribute>();
            // The attributes are materialized once, so Any and First do not enumerate them twice.
            var predefinedFilters = predefinedFilterAttributes as IList<PredefinedFilterAttribute> ?? predefinedFilterAttributes.ToList();
            string parameters = "";
            if (predefinedFilters.Any())
            {
               // Only the first attribute's code is used, prefixed by ": ", for example ":
               // 'dd.MM.yyyy'".
               parameters = $": {predefinedFilters.First().Code}";
            }
            else if (FilterParameter.Any())
            {
                parameters = ":";
                foreach (ParameterInfo parameter in FilterParameter)
                {
                    if (parameter.ParameterType == typeof(string))
                    {
                        // String arguments get a quoted blank and others an empty slot. Parameters
                        // (int, string) give ": , ' '," before trimming and ": , ' '" after it.
                        parameters += " ' ',";
                    }
                    else
                    {
                        parameters += " ,";
                    }
                }

                // Trim clears the outer spaces and TrimEnd removes the trailing comma left by the
                // loop.
                parameters = parameters.Trim().TrimEnd(',');
            }
            
            PredefinedFilterParameters = parameters;
            FilterName = method.Name;
            ReturnType = method.ReturnType;
        }

        public DotLiquidFilterHelper(FilterInfo filterInfo)
        {
            // Only _filterInfo is set here, and none of the properties below read it.
            _filterInfo = filterInfo;
        }

        public string DisplayName
        {
            get
            {
                

                // The DisplayName extension is called twice, and the method name is the fallback
                // when it returns null or empty.
                if (!string.IsNullOrEmpty(_method.DisplayName()))
                {
                    return _method.DisplayName();
                }

                return FilterName;
            }
        }

        public string PredefinedFilterParameters
        {
            get;
            private set;
        }
        public string FilterName { get; private set; }
        public Type ReturnType { get; private set; }

        public bool FirstParameterIsContext
        {
            get
            {
                // This is true when any parameter has type Context, not only the first one.
                return Parameters
                    .FirstOrDefault(param => param.ParameterType == typeof(DotLiquid.Context)) != null;
            }
          
        }

        private IEnumerable<ParameterInfo> Parameters => _method.GetParameters();
        public ParameterInfo InputType
        {
            get
            {
                if (FirstParameterIsContext)
                {
                    // Returns null when no parameter follows the skipped one.
                    return Parameters.Skip(1).FirstOrDefault();
                }
                else
                {
                    return Parameters.FirstOrDefault();
                }

            }
        }
        public IEnumerable<ParameterInfo> FilterParameter
        {
            get
            {
                if (FirstParameterIsContext)
                {
                    // Skips both the Context and the input parameter, leaving only the filter's
                    // arguments.
                    return Parameters.Skip(2);
                }
                else
                {
                    return Parameters.Skip(1);
                }

            }
        }
        public string Description => _method.Description();
        
    }
}
