/*
 * One warehouse row as read from dbo.tWarenLager and shown in the selection list. The Column
 * attributes name the table column behind each property. The ListViewColumn attributes give each
 * list column's header text and its position, from 1 to 4.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using melveFen.Forms.Beschaffung.Lagerauswahl.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffung.Lagerauswahl;

/// <summary>
/// Lager for the Lagerauswahl
/// </summary>
public class LagerauswahlLager
{
    /// <summary>
    /// Gets or sets Warenlager
    /// </summary>
    [Display(ResourceType = typeof(LagerauswahlResources), Name = nameof(LagerauswahlResources.LagerauswahlLager_ListViewColumn_Warenlager))]
    [ListViewColumnAttribute("Lager", DisplayIndex = 1, IsEditable = false)]
    [Column("kWarenLager")]
    public int Warenlager { get; set; }
    
    /// <summary>
    /// Unlike the other three columns, this one has no Display attribute and a blank header.
    /// Warenlager, read from kWarenLager, is the value the dialog finally returns.
    /// </summary>
    [ListViewColumnAttribute(" ", DisplayIndex = 2, IsEditable = false)]
    [Column("cName")]
    public string Name { get; set; }
    /// <summary>
    /// Gets or sets Kuerzel
    /// </summary>
    [Display(ResourceType = typeof(LagerauswahlResources), Name = nameof(LagerauswahlResources.LagerauswahlLager_ListViewColumn_Kuerzel))]
    [ListViewColumnAttribute("Kürzel", DisplayIndex = 3, IsEditable = false)]
    [Column("cKuerzel")] 
    public string Kuerzel { get; set; }

    /// <summary>
    /// Gets or sets Beschreibung
    /// </summary>
    [Display(ResourceType = typeof(LagerauswahlResources), Name = nameof(LagerauswahlResources.LagerauswahlLager_ListViewColumn_Beschreibung))]
    [ListViewColumnAttribute("Beschreibung", DisplayIndex = 4, IsEditable = false)]
    [Column("cBeschreibung")]
    public string Beschreibung { get; set; }
}
