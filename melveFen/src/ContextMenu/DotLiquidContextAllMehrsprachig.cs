using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.classes.Models.Sprache;
using prireTec.classes.Models.Sprache.Interface;
using prireTec.Templates.Renderer;

namespace melveFen.ContextMenu
{
	/// <summary>
	/// Represents the dot-liquid-template path to add all text control to the template
	/// </summary>
	public class DotLiquidContextAllMehrsprachig : ICanReturnDotLiquidPath
	{
		private string _dotLiquidPath;
		private bool _onlyFilled;
		/// <summary>
		/// Represents the state if we are edit a ebay-vorlage (if exists the language "Vorgang" has to set)
		/// </summary>
		private bool _isEbayVorlage;
		private SpracheUsedRepository _spracheUsedRepository;

		/// <summary>
		/// Creates a new instance of the <see cref="DotLiquidContextAllMehrsprachig"/> class
		/// </summary>
		/// <param name="onlyFilled"><code>true</code> if only filled texts should be shown, <code>false</code> for all</param>
		/// <param name="renderData">Reference to template working data</param>
		public DotLiquidContextAllMehrsprachig(bool onlyFilled, IRenderData renderData)
		{
			_onlyFilled = onlyFilled;
			_isEbayVorlage = renderData is EbayVorlageRenderData;
		}

		/// <summary>
		/// This is the language argument passed to the filter. For an eBay template it is the
		/// unquoted variable Vorgang.Sprache, resolved at render time. Otherwise it is the standard
		/// language's NameDeu, quoted as a Liquid string literal. The repository is created only on
		/// this second path.
		/// </summary>
		private string DefaultLanguage
		{
			get
			{
				if (_isEbayVorlage)
				{
					return "Vorgang.Sprache";
				}
				if (_spracheUsedRepository == null)
				{
					_spracheUsedRepository = new SpracheUsedRepository();
				}
				return
					string.Format("'{0}'",((ISpracheProperties)_spracheUsedRepository.StandardSprache).NameDeu);
			}
		}

		/// <summary>
		/// Returns the full template data to insert
		/// </summary>
		public string DotLiquidPath
		{
			get
			{
				// DefaultLanguage is resolved only once, when the snippet is first built, so a
				// later change of the standard language does not affect an already built snippet.
				if (_dotLiquidPath == null)
				{
					// Same as the plain text snippet, with the language as the filter argument.
					// For example: "{% assign GetAllItems = Artikel.Texte | GetAllItems: 'Deutsch'
					// -%}".
					_dotLiquidPath = string.Format("{{% assign {1} = {0} | {1}: {2} -%}}\r\n" +
												  "{{% for feld in {1} -%}}\r\n" +
												  "{{{{ feld.Name }}}}: {{{{ feld.Wert }}}}\r\n" +
												  "{{% endfor -%}}",
						FullPath, _onlyFilled ? "GetAllFilledItems" : "GetAllItems", DefaultLanguage);
				}
				return _dotLiquidPath;
			}
			set { _dotLiquidPath = value; }
		}

		#region ICanReturnDotLiquidPath implementation
		/// <summary>
		/// Gets or sets the full path to the target
		/// </summary>
		public string FullPath { get; set; }
		/// <summary>
		/// Gets or sets the selection start position in the template text box
		/// </summary>
		public int SelectionStart { get; set; }
		/// <summary>
		/// Gets or sets the selection length in the template text box
		/// </summary>
		public int SelectionLength { get; set; }
		#endregion
	}
}
