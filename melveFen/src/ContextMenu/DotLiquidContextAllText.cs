using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.classes.Models.Sprache;
using prireTec.Templates.Renderer;

namespace melveFen.ContextMenu
{
	/// <summary>
	/// Represents the dot-liquid-template path to add all text control to the template
	/// </summary>
	public class DotLiquidContextAllText : ICanReturnDotLiquidPath
	{
		private string _dotLiquidPath;
		private bool _onlyFilled;
		private bool _isEbayVorlage;

		/// <summary>
		/// Creates a new instance of the <see cref="DotLiquidContextAllText"/> class
		/// </summary>
		/// <param name="onlyFilled"><code>true</code> if only filled texts should be shown. Default is <code>false</code></param>
		/// <param name="renderData">Reference to template working data</param>
		public DotLiquidContextAllText(bool onlyFilled, IRenderData renderData)
		{
			_onlyFilled = onlyFilled;
			_isEbayVorlage = renderData is EbayVorlageRenderData;
		}

		/// <summary>
		/// Returns the full template data to insert
		/// </summary>
		public string DotLiquidPath
		{
			get
			{
				// The snippet is built once, on first read. Later changes to FullPath do not
				// affect it until the property is set back to null.
				if (_dotLiquidPath == null)
				{
					// Braces are doubled because of string.Format. The loop variable has the same
					// name as the filter. For example, with FullPath "Artikel.Texte" and
					// onlyFilled true this gives "{% assign GetAllFilledItems = Artikel.Texte |
					// GetAllFilledItems -%}" followed by a for loop printing "{{ feld.Name }}: {{
					// feld.Wert }}" per field.
					_dotLiquidPath = string.Format("{{% assign {1} = {0} | {1} -%}}\r\n" +
												  "{{% for feld in {1} -%}}\r\n" +
												  "{{{{ feld.Name }}}}: {{{{ feld.Wert }}}}\r\n" +
												  "{{% endfor -%}}",
						FullPath, _onlyFilled ? "GetAllFilledItems" : "GetAllItems");
				}
				return _dotLiquidPath;
			}
			// Setting a value replaces the generated snippet; setting null makes the next read
			// rebuild it.
			set { _dotLiquidPath = value; }
		}

		#region ICanReturnDotLiquidPath implementation
		/// <summary>
		/// Represents the full path name
		/// </summary>
		public string FullPath { get; set; }
		/// <summary>
		/// Represents the selection start position of the template text box
		/// </summary>
		public int SelectionStart { get; set; }
		/// <summary>
		/// Represents the selection length of the template text box
		/// </summary>
		public int SelectionLength { get; set; }
		#endregion
	}
}
