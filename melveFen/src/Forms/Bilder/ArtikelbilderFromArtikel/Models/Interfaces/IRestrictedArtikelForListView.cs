/*
 * Narrows an article to what a list view needs: number and name as visible, read-only columns,
 * plus the article key.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Bilder.ArtikelbilderFromArtikel.Models.Interfaces
{
	public interface IRestrictedArtikelForListView
	{
		[ListViewColumn("Artikelnummer", IsEditable = false, DisplayIndex = 0, Visibility = ListViewColumnVisibility.Visible)]
		string cArtNr { get; }
		/// <summary>
		/// kArtikel has no column attribute, unlike the number and name around it.
		/// </summary>
		int kArtikel { get; }

		[ListViewColumn("Artikelname", IsEditable = false, DisplayIndex = 1, Visibility = ListViewColumnVisibility.Visible)]
		string cName { get; }
	}
}
