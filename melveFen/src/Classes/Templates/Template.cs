/*
 * Parses Liquid text once with DotLiquid and renders it on demand with caller-supplied variables
 * and filter types. FilterInfo describes filter methods for display. The Template constructor
 * calls TemplateEngine.Init, keeps the raw text and parses a trimmed copy. FilterInfo reads a
 * filter's name, description, input type and return type by reflection, and adds one entry for
 * each predefined use.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DotLiquid;

namespace melveFen.Classes.Templates
{
    internal class Template
    {
        /// <summary>
        /// Holds the text exactly as it was passed in; only the parsed template uses the trimmed
        /// form.
        /// </summary>
        public readonly string cText;
        private readonly DotLiquid.Template oTemplate;
     

        public Template(string cText)
        {
            TemplateEngine.Init();
            this.cText = cText;
            this.oTemplate = DotLiquid.Template.Parse((Trim(cText)));

        }

        private static string Trim(string cText)
        {
            // After the outer whitespace is trimmed, this removes each backslash line continuation
            // (a backslash, optional whitespace, then CR or CRLF) and every bare LF. For example,
            // "x\  \r\ny" becomes "xy", while "a\r\nb" keeps its CR and becomes "a\rb".
            return Regex.Replace(cText.Trim(), @"\\\s*\r\n?|\n", "");
        }
        public string Render(IDictionary<string, object> oVariables_dict, IEnumerable<Type> tFilters_enum)
        {
            // Filters and variables apply to this call only, and values are formatted with the
            // thread's current culture.
            return oTemplate.Render(new RenderParameters(System.Globalization.CultureInfo.CurrentCulture)
                                        {
                                            Filters = tFilters_enum,
                                            LocalVariables = Hash.FromDictionary(oVariables_dict)
                                        });
        }
    }
}

 namespace melveFen.Classes.Templates.Filter
     {
         using System;
         using System.Collections.Generic;
         using System.ComponentModel;
         using System.Linq;
         using System.Reflection;
     
     public sealed class FilterInfo
     {
         public Type Type { get; private set; }
         public string Name { get; private set; }
         public string Description { get; private set; }
         public string Code { get; private set; }
         public Type ReturnType { get; private set; }
         /// <summary>The filter method.</summary>
         public MethodInfo MethodInfo { get; private set; }
         /// <summary>The name the template editor's menu shows.</summary>
         public string DisplayName => Name;
         /// <summary>An example of a predefined use; the filters of this engine give none.</summary>
         public string Example { get; private set; }
         /// <summary>The value an example is shown with; the filters of this engine give none.</summary>
         public string InputExample { get; private set; }
         /// <summary>The method's predefined uses (its <see cref="PredefinedFilterAttribute"/>s), each with its whole code.</summary>
         public IEnumerable<FilterInfo> PredefinedFilter =>
             MethodInfo.GetCustomAttributes<PredefinedFilterAttribute>(false).Select(oVordefiniert => new FilterInfo(MethodInfo, oVordefiniert.Name, oVordefiniert.Description, oVordefiniert.Code));
     
         /// <summary>
         /// The description comes from the first DescriptionAttribute, including inherited ones,
         /// and stays null when there is none. Type is the first parameter's type, so the method
         /// must take at least one parameter.
         /// </summary>
         public FilterInfo(MethodInfo miFilter)
         {
             MethodInfo = miFilter;
             Name = miFilter.Name;
             object[] oAttributes = miFilter.GetCustomAttributes(typeof (DescriptionAttribute), true);
             if (oAttributes.Length > 0)
             {
                 Description = ((DescriptionAttribute)oAttributes[0]).Description;
             }
             Code = miFilter.Name;
             Type = miFilter.GetParameters()[0].ParameterType;
             ReturnType = miFilter.ReturnType;
         }
     
         public FilterInfo(MethodInfo miFilter, string cName, string cDescription, string cCode)
         {
             MethodInfo = miFilter;
             Name = cName;
             Description = cDescription;
             // Code joins the method name and the predefined code; for example, method "Date" with
             // code "'dd.MM.yyyy'" gives "Date: 'dd.MM.yyyy'".
             Code = miFilter.Name + ": " + cCode;
             Type = miFilter.GetParameters()[0].ParameterType;
             ReturnType = miFilter.ReturnType;
         }
     }
 }
