/*
 * Describes image data shown in a list view, extending the image data interface with an id, the
 * image object and four read-only columns.
 */
using System;
using prireTec.classes.Models.Bilder;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Bilder.ArtikelbilderFromArtikel.Models.Interfaces
{
	public interface IBilderForListView : IBilddaten
	{
		/// <summary>
		/// Id and BildObject have no ListViewColumn attribute, unlike the properties below.
		/// </summary>
		int Id { get; }
		IBild BildObject { get; }

		/// <summary>
		/// DisplayIndex values 0 to 3 set the column order, and every column here is visible and
		/// not editable.
		/// </summary>
		[ListViewColumn("Änderungsdatum", IsEditable = false, DisplayIndex = 0, Visibility = ListViewColumnVisibility.Visible)]
		DateTime Aenderungsdatum { get; }

		[ListViewColumn("Anlagedatum", IsEditable = false, DisplayIndex = 1, Visibility = ListViewColumnVisibility.Visible)]
		DateTime Anlagedatum { get; }

		[ListViewColumn("Auflösung", IsEditable = false, DisplayIndex = 2, Visibility = ListViewColumnVisibility.Visible)]
		string Aufloesung { get; }

		[ListViewColumn("Größe in KB", IsEditable = false, DisplayIndex = 3, Visibility = ListViewColumnVisibility.Visible)]
		int DateigroesseInKb { get; }
	}
}
