/*
 * Rendering contracts: data that exposes named variables, and a renderer that holds filters and
 * variables.
 */
using System.Collections.Generic;
using melveFen.Classes.Templates.Filter;
using melveFen.Classes.Templates.Variables;

namespace melveFen.Classes.Templates.Renderer
{
	interface IRenderData
	{
		IEnumerable<KeyValuePair<string, object>> Variables { get; }
	}

	interface IRenderer
	{
		FilterList Filters { get; }

		VariablesCollection Variables { get; }
	}
}
