/*
 * Wraps a dbKonfiggruppe as a row object whose three read-only properties carry Display and
 * ListViewColumn attributes declaring each column's localized header, fallback caption, width,
 * sorting, editability and sizing.
 */
using prireTec.classes.solsaTecOLD;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.KonfigurationsGruppen.Resources;

namespace melveFen.Forms.KonfigurationsGruppen
{
    #region ColumnDefinition

    internal sealed class KonfigGruppeColumnDefinition
    {
        /// <summary>
        /// Values are read once here and never refreshed, so later changes to the wrapped group do
        /// not show; a null argument throws on the first member access.
        /// </summary>
        public KonfigGruppeColumnDefinition(dbKonfiggruppe wrappedKonfigGruppe)
        {
            this.Gruppe = wrappedKonfigGruppe.Name;
            this.Kommentar = wrappedKonfigGruppe.Kommentar;
            this.kKonfigGruppe = wrappedKonfigGruppe.KonfigGruppeKey;
        }

        /// <summary>
        /// Only this column sets a fixed width of 90 and an ascending sort order.
        /// </summary>
        [Display(ResourceType = typeof(KonfigurationsGruppenVerwaltungResources), Name = nameof(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_InterneNummer))]
        [ListViewColumn("Interne Nummer", Width = 90, Sortable = true, SortOrder = SortOrder.Ascending, IsEditable = false, FillsFreeSpace = false)]
        public int kKonfigGruppe { get; private set; }

        /// <summary>
        /// Width is left unset here, unlike the key column.
        /// </summary>
        [Display(ResourceType = typeof(KonfigurationsGruppenVerwaltungResources), Name = nameof(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Gruppe))]
        [ListViewColumn("Gruppe", Sortable = true, IsEditable = false, FillsFreeSpace = false)]
        public string Gruppe { get; private set; }


        /// <summary>
        /// Only this column sets FillsFreeSpace to true, marking it as the one to take leftover
        /// width.
        /// </summary>
        [Display(ResourceType = typeof(KonfigurationsGruppenVerwaltungResources), Name = nameof(KonfigurationsGruppenVerwaltungResources.KonfigurationsGruppenVerwaltungView_ListView_Columns_Header_Kommentar))]
        [ListViewColumn("Kommentar", Sortable = true, IsEditable = false, FillsFreeSpace = true)]
        public string Kommentar { get; private set; }
    }

    #endregion ColumnDefinition
}
