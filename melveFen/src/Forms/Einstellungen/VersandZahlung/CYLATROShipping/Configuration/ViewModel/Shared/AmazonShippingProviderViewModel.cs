/*
 * Wraps a shipping provider mapping entity as a list view row with two columns: the provider name,
 * marked not editable, and an editable flag for whether the mapping is used. Both properties read
 * and write straight through to Entity, so edits land on the entity at once and nothing needs
 * copying back.
 */
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.CylatroShippingService.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;

public class AmazonShippingProviderViewModel
{
    [ListViewColumn("Versanddienstleister", FillsFreeSpace = true, DisplayIndex = 1, IsEditable = false)]
    [Display(ResourceType = typeof(SellerFulfilledPrimeShippingLabelResources), Name = nameof(SellerFulfilledPrimeShippingLabelResources.ListViewColumn_DisplayAttribute_Versanddienstleister_Name))]
    public string Name
    {
        // The setter still writes to the provider name even though the column attribute marks it
        // as not editable.
        get => Entity.ShippingProvider.Name;
        set => Entity.ShippingProvider.Name = value;
    }

    [ListViewColumn("Verwenden", FillsFreeSpace = false, DisplayIndex = 2, IsEditable = true)]
    [Display(ResourceType = typeof(SellerFulfilledPrimeShippingLabelResources), Name = nameof(SellerFulfilledPrimeShippingLabelResources.ListViewColumn_DisplayAttribute_Versanddienstleister_Aktiv))]
    public bool IsActive
    {
        get => Entity.IsActive;
        set => Entity.IsActive = value;
    }

    /// <summary>
    /// Both getters above dereference this, so Entity must be set before the row is read or bound,
    /// or a NullReferenceException follows.
    /// </summary>
    public ShippingProviderVersandartMappingEntity Entity { get; set; }

}
