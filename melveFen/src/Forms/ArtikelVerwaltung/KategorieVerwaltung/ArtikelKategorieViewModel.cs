/*
 * Wraps one article-category record for a list view, showing its hierarchical description as a
 * read-only column that fills free space and exposing its two keys.
 */
namespace melveFen.Forms.ArtikelVerwaltung.KategorieVerwaltung
{
    using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Kategorie;
    using CYLATRO.Shared.Patterns.Observable;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using System.ComponentModel.DataAnnotations;

    public class ArtikelKategorieViewModel : ObservableObject, IArtikelKategorieViewModel
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor with no null check, so a null argument only fails when a
        /// property is read.
        /// </summary>
        private readonly IArtikelKategorie ArtikelKategorie;

        #endregion Fields

        #region Properties

        [ListViewColumn("Ausgewählt", IsEditable = false, FillsFreeSpace = true)]
        [Display(ResourceType = typeof(Resources.ArtikelKategorieVerwaltungResources), Name = "Tabelle_Ausgewaehlt")]
        public string HierarchicalDescription => ArtikelKategorie.HierarchicalDescription;

        /// <summary>
        /// Both keys are read from the record on each access rather than copied.
        /// </summary>
        public int KategoriePk => ArtikelKategorie.kKategorie;
        public int ArtikelPk => ArtikelKategorie.kArtikel;

        #endregion Properties

        #region Constructors

        public ArtikelKategorieViewModel(IArtikelKategorie artikelKategorie)
        {
            this.ArtikelKategorie = artikelKategorie;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns the same instance given to the constructor.
        /// </summary>
        public IArtikelKategorie GetDataObject()
        {
            return this.ArtikelKategorie;
        }

        #endregion Methods
    }
}
