/*
 * Wraps an article category for a list view. Its hierarchical name is shown in a read-only column
 * that fills the free width.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Kategorie;

namespace melveFen.ControllerClasses.ArtikelDetails.Allgemein;

public sealed class ArtikelKategorieViewModel : ObservableObject
{
    public ArtikelKategorieViewModel(IArtikelKategorie artikelKategorie)
    {
        ArtikelKategorie = artikelKategorie;
        // Copied once at construction. A later change to the category's HierarchicalName does not
        // reach this property.
        HierarchicalDescription = artikelKategorie.HierarchicalName;
    }

    [ListViewColumn("Ausgewählt", IsEditable = false, FillsFreeSpace = true)]
    public string HierarchicalDescription { get; set; }

    internal IArtikelKategorie ArtikelKategorie { get; }
}
