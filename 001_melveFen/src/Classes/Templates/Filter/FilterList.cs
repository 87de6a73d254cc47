using System;
using System.Collections.Generic;

namespace melveFen.Classes.Templates.Filter
{
	/// <summary>
	/// The classes whose static methods a template may call as filters.
	/// </summary>
	internal class FilterList : List<Type>
	{
	}
}
