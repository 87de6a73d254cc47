/*
 * Describes one eBay listing row in an article price list. Its visible properties pair a Display
 * resource key from Artikeldetails with a ListViewColumn header and width. Unlike IAmazonPreisVm,
 * it inherits no view model, change notification or validation contract.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;

public interface IEbayPreisVm
{
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Marktplatz")]
    [ListViewColumn("Martkplatz", IsEditable = false, Width = 100)]
    string Marktplatz { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Account")]
    [ListViewColumn("Account", IsEditable = false, Width = 100)]
    string Account { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Name")]
    [ListViewColumn("Name", IsEditable = false, Width = 350)]
    string Name { get; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Angebotsnummer")]
    [ListViewColumn("Angebotsnummer", IsEditable = false, Width = 100)]
    string Angebotsnummer { get; }

    /// <summary>
    /// Preis has a setter, and unlike the other columns it does not set IsEditable = false, so
    /// whether it can be edited depends on the attribute's default.
    /// </summary>
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Preis")]
    [ListViewColumn("Preis", Width = 100)]
    double Preis { get; set; }

    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Waehrung")]
    [ListViewColumn("Währung", IsEditable = false, Width = 80)]
    string Waehrung { get; }

    /// <summary>
    /// Endzeit is a string rather than a date, and it fills the remaining width as the last column.
    /// </summary>
    [Display(ResourceType = typeof(Artikeldetails), Name = "TabAllgemein_Preise_Ebay_Endzeit")]
    [ListViewColumn("Endzeit", IsEditable = false, Width = 80, FillsFreeSpace = true)]
    string Endzeit { get; }

    /// <summary>
    /// ItemKey, IstVorlage and IstVerkaufsaktion have no column attributes.
    /// </summary>
    int ItemKey { get; }

    bool IstVorlage { get; }

    bool IstVerkaufsaktion { get; }
}
