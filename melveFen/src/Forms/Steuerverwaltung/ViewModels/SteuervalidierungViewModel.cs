/*
 * Immutable row model pairing an affected setting with a hint message, shown as two list view
 * columns whose headers come from localized resources.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Steuerverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    /// <summary>
    /// Constructor values are captured once and exposed read-only; nothing checks them, so null or
    /// empty text reaches the columns unchanged.
    /// </summary>
    public class SteuervalidierungViewModel(string bezug, string meldung)
    {
        [Display(ResourceType = typeof(SteuerverwaltungResources), Name = nameof(SteuerverwaltungResources.ListViewColumn_Betroffene_Einstellung))]
        [ListViewColumn("Betroffene Einstellung", Width = -1)]
        public string Bezug => bezug;

        /// <summary>
        /// This column takes whatever width the first column leaves over.
        /// </summary>
        [Display(ResourceType = typeof(SteuerverwaltungResources), Name = nameof(SteuerverwaltungResources.ListViewColumn_Hinweis))]
        [ListViewColumn("Hinweis", FillsFreeSpace = true)]
        public string Meldung => meldung;
    }
}
