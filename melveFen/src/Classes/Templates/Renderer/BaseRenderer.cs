using melveFen.Classes.Templates.Filter;
using melveFen.Classes.Templates.Variables;

namespace melveFen.Classes.Templates.Renderer
{
	/// <summary>
	/// Basisklasse für alle Renderer
	/// </summary>
	internal class BaseRenderer : IRenderer
	{
		/// <summary>
		/// Sammlung von Filtereinträgen
		/// </summary>
		public FilterList Filters { get; private set; }

		/// <summary>
		/// Sammlung der Variablen, die Rendervorgang zur Verfügung gestellt werden
		/// </summary>
		public VariablesCollection Variables { get { return _variables; } }

		/// <summary>
		/// Das Template als String
		/// </summary>
		public string Template
		{
			// Returns an empty string, never null, when no template is set.
			get
			{
				if (_Template != null)
					return _Template.cText;
				else
					return string.Empty;
			}
			set
			{
				// Null and empty both clear the template, and Render then fails because _Template
				// is null.
				if (string.IsNullOrEmpty(value))
					_Template = null;
				else
					_Template = new Template(value);
			}
		}

		#region protected Members

		/// <summary>
		/// The filter list is stored as passed in and may be shared with other instances, as
		/// VersanddatenExportRenderer does.
		/// </summary>
		protected BaseRenderer(FilterList oFilters_list)
		{
			Filters = oFilters_list;
			_variables = new VariablesCollection();
		}

		/// <summary>
		/// Rendert das Template mit Variablen und Inhalt
		/// </summary>
		/// <returns></returns>
		protected string Render()
		{
			// Requires a template to be set, otherwise this throws NullReferenceException.
			return _Template.Render(Variables, Filters);
		}

		#endregion

		#region private Members (Datenfelder, Methoden)

		private readonly VariablesCollection _variables;
		private Template _Template;

		#endregion
	}
}
