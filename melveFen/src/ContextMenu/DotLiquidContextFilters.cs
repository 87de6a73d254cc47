/*
 * Builds a DotLiquid output tag "{{ FullPath | code }}" for one filter described by a FilterInfo,
 * and works out where the caret should land in that text. The code part comes from a predefined
 * filter that has no Example if one exists. Otherwise it is built from the filter method's
 * reflected parameters, with DotLiquid Context parameters removed and the first remaining one
 * treated as the piped input. SelectionStart defaults to just after the first colon when the
 * filter takes further arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DotLiquid;
using melveFen.Classes.Templates.Filter;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.ContextMenu
{
    public class DotLiquidContextFilters : ICanReturnDotLiquidPath
    {
        private FilterInfo _filterInfo;
        private int _selectionStart = 0;

        public DotLiquidContextFilters(FilterInfo filterInfo)
        {
            _filterInfo = filterInfo;
        }

        public string DotLiquidPath
        {
            get { return $"{{{{ {FullPath} | {Code} }}}}"; }
            // Assignments are ignored because the tag is always rebuilt from FullPath and Code.
            set { }
        }

        private string Code
        {
            get
            {
                // Only the first predefined entry with an empty Example is considered, and its
                // Code replaces the generated text.
                var predefinedFilter = _filterInfo.PredefinedFilter.FirstOrDefault(pre => string.IsNullOrEmpty(pre.Example));
                // Placeholder arguments are generated only when no such entry exists and the
                // method takes parameters beyond the input.
                if (predefinedFilter == null && AdditionalParameters.Any())
                {
                    var additionsParameter = AdditionalParameters.Select(additionalParameter =>
                    {
                        var format = "{0}";
                        if (additionalParameter.ParameterType == typeof(string))
                        {
                            format = "'{0}'";
                        }

                        // A parameter with a default shows that value, and one without a default
                        // shows a blank. String parameters are quoted, so a string without a
                        // default gives ' ' and an int defaulting to 5 gives 5, for example "code:
                        // 5, ' '".
                        return string.Format(format, additionalParameter.HasDefaultValue ? additionalParameter.DefaultValue : " ");
                    }).ToList();
                    var paremtesString = string.Join(", ", additionsParameter);
                    return $"{_filterInfo.Code}: {paremtesString}";
                }
                
                // Without predefined entries or extra parameters, the bare filter name is enough.
                if (predefinedFilter == null)
                {
                    return _filterInfo.Code;
                }
                
                return predefinedFilter.Code;
            }
        }

        private ParameterInfo InputParameter => Paramertes.First();

        private IEnumerable<ParameterInfo> AdditionalParameters => Paramertes.Skip(1);

        /// <summary>
        /// Context parameters are removed wherever they appear, so the first remaining parameter is
        /// the input and the rest are arguments.
        /// </summary>
        private IEnumerable<ParameterInfo> Paramertes => _filterInfo
            .MethodInfo
            .GetParameters()
            .Where(param => param.ParameterType != typeof(Context));

        public string FullPath { get; set; }

        public int SelectionStart
        {
            get
            {
                // An explicitly assigned positive value wins, and zero or a negative value falls
                // back to the computed position.
                if (_selectionStart > 0)
                {
                    return _selectionStart;
                }
                if (AdditionalParameters.Any())
                {
                    // With FullPath "A.B" and code "code: 5", the text "{{ A.B | code: 5 }}" has
                    // its first colon at index 13, so the caret goes to 14. IndexOf searches the
                    // whole text, and a missing colon gives -1 and so 0.
                    return DotLiquidPath.IndexOf(":", StringComparison.Ordinal) + 1;
                }
                
                return 0;
            }
            set { _selectionStart = value; }
        }

        public int SelectionLength { get; set; }
    }
}
