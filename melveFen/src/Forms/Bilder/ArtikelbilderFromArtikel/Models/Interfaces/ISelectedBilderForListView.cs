/*
 * Describes one row of a list view of selected images. There are seven read-only columns, each
 * declared through ListViewColumn with a header, a fixed DisplayIndex from 0 to 6 and row-display
 * visibility. The row also carries the IBild it stands for.
 */
using System;

using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

using prireTec.classes.Models.Bilder;

using WinformsListView = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;

namespace melveFen.Forms.Bilder.ArtikelbilderFromArtikel.Models.Interfaces
{
    public interface ISelectedBilderForListView
    {
        /// <summary>
        /// Only this column sets TextAlign, so only the preview image is centred; the other columns
        /// keep the attribute's own alignment.
        /// </summary>
        [ListViewColumn("Bildvorschau", IsEditable = false, DisplayIndex = 0, Visibility = ListViewColumnVisibility.ShowInRowDisplay, TextAlign = WinformsListView.Center)]
        byte[] VorschauBilddaten { get; }

        [ListViewColumn("Von Artikelnummer", IsEditable = false, DisplayIndex = 1, Visibility = ListViewColumnVisibility.ShowInRowDisplay)]
        string cArtNr { get; }

        [ListViewColumn("Von Artikelname", IsEditable = false, DisplayIndex = 2, Visibility = ListViewColumnVisibility.ShowInRowDisplay)]
        string cName { get; }

        [ListViewColumn("Änderungsdatum", IsEditable = false, DisplayIndex = 3, Visibility = ListViewColumnVisibility.ShowInRowDisplay)]
        DateTime Aenderungsdatum { get; }

        [ListViewColumn("Anlagedatum", IsEditable = false, DisplayIndex = 4, Visibility = ListViewColumnVisibility.ShowInRowDisplay)]
        DateTime Anlagedatum { get; }

        [ListViewColumn("Auflösung", IsEditable = false, DisplayIndex = 5, Visibility = ListViewColumnVisibility.ShowInRowDisplay)]
        string Aufloesung { get; }

        [ListViewColumn("Größe in KB", IsEditable = false, DisplayIndex = 6, Visibility = ListViewColumnVisibility.ShowInRowDisplay)]
        int DateigroesseInKb { get; }

        /// <summary>
        /// Unlike every other member, this property has no ListViewColumn attribute, so it declares
        /// no column and only gives access to the row's IBild.
        /// </summary>
        IBild BildObject { get; }
    }
}
