using System.Drawing;

namespace melveFen.Forms.KonfigurationsGruppen.Constants;

/// <summary>
/// Colours of the component dialog's price lists: cells that are calculated, and cells that can be edited.
/// </summary>
internal static class UIConstants
{
	internal static class ListViewColors
	{
		public static readonly Color Dynamic = Color.Gainsboro;

		public static readonly Color Editable = Color.White;
	}
}
