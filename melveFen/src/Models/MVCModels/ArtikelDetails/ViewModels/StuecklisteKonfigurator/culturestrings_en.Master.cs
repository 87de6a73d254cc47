/*
 * Defines a list-view column for a configuration group, showing the wrapped group's name.
 */
namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.StuecklisteKonfigurator
{
    public class KonfigurationsGruppeColumnDefinition : KonfigurationsGruppeBasicColumnDefinition
    {
        /// <summary>
        /// First column, read-only, and sorted ascending by default.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumnAttribute("Konfigurationsgruppe", DisplayIndex = 0, IsEditable = false, Sortable = true, SortOrder = System.Windows.Forms.SortOrder.Ascending)]
        public override string Name
        {
            get
            {
                // Reads the group given to the base constructor on each access, so the column
                // shows the group's current name.
                return this._konfigurationsGruppe.Name;
            }
        }

        public KonfigurationsGruppeColumnDefinition(CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure.IKonfigurationsGruppe konfigurationsGruppe) : base(konfigurationsGruppe)
        {
        }
    }
}
