using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace melveFen.Classes.Templates.Filter
{
	/// <summary>
	/// The classes whose static methods a template may call as filters.
	/// </summary>
	internal class FilterList : List<Type>
	{
		/// <summary>
		/// The filters offered for a value of <paramref name="tWert"/>: each predefined use of a filter method (its
		/// PredefinedFilter attributes) whose first parameter takes the value, else the method itself.
		/// </summary>
		public IEnumerable<FilterInfo> GetPredefined(Type tWert)
		{
			foreach (MethodInfo miFilter in this.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)))
			{
				ParameterInfo[] aParameter = miFilter.GetParameters();
				if (aParameter.Length == 0 || !aParameter[0].ParameterType.IsAssignableFrom(tWert))
					continue;
				PredefinedFilterAttribute[] aVordefiniert = miFilter.GetCustomAttributes<PredefinedFilterAttribute>(false).ToArray();
				if (aVordefiniert.Length == 0)
				{
					yield return new FilterInfo(miFilter);
					continue;
				}
				foreach (PredefinedFilterAttribute oVordefiniert in aVordefiniert)
					yield return new FilterInfo(miFilter, oVordefiniert.Name, oVordefiniert.Description, oVordefiniert.Code);
			}
		}
	}
}
