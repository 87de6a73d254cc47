/*
 * Describes one Amazon offer row in an article price list. Each visible property pairs a Display
 * attribute, whose Name is a key in the Artikeldetails resources, with a ListViewColumn attribute
 * that sets the header, width and editability. The contract builds on IBasicViewModel over
 * IAmazonPreis and adds change notification and validation.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using prireTec.classes.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;


/// <summary>
/// Any use of this interface raises an obsolete warning with this message at build time.
/// </summary>
[Obsolete("Verwendet LegacyCode")]
public interface IAmazonPreisVm : IBasicViewModel<IAmazonPreis>, ISupportsChangeNotification, IViewModelSupportsValidation
{
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_Marktplatz")]
    [ListViewColumn("Martkplatz", IsEditable = false, Width = 100)]
    string Marktplatz { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_Account")]
    [ListViewColumn("Account", IsEditable = false, Width = 100)]
    string Account { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_Angebotsname")]
    [ListViewColumn("Angebotsname", IsEditable = false, Width = 400)]
    string Angebotsname { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_ASIN")]
    [ListViewColumn("ASIN1", IsEditable = false, Width = 70)]
    string ASIN1 { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_SKU")]
    [ListViewColumn("SKU", IsEditable = false, Width = 50)]
    string Sku { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_AktuellerPreis")]
    [ListViewColumn("Aktueller Preis", IsEditable = false, Width = 100)]
    double AktuellerPreis { get; }

    /// <summary>
    /// NeuerPreis is the only column with IsEditable = true and the only property with a setter, so
    /// it alone accepts edits in the list.
    /// </summary>
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_NeuerPreis")]
    [ListViewColumn("Neuer Preis", IsEditable = true, Width = 100)]
    double NeuerPreis { get; set; }

    /// <summary>
    /// FillsFreeSpace lets this last column take the remaining width.
    /// </summary>
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Amazon_Waehrung")]
    [ListViewColumn("Währung", IsEditable = false, Width = 80, FillsFreeSpace = true)]
    string Waehrung { get; }

    /// <summary>
    /// PlattformKey and UserKey carry no Display or ListViewColumn attribute, unlike every property
    /// above.
    /// </summary>
    int PlattformKey { get; }

    int UserKey { get; }
}
