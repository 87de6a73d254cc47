/*
 * Takes a snapshot of the four cash-on-delivery bank values of an IBankAccountData in the
 * constructor. Edits stay in plain auto-properties, which raise no change notification and carry
 * no validation attributes. The account changes only when WriteValuesBackToModel copies all four
 * back.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The bank account that a DHL account's cash on delivery is paid to; the four values are copied from the account once
/// and written back together by <see cref="WriteValuesBackToModel"/>.
/// </summary>
public class BankAccountViewModel : ValidatableViewModelBase
{
    private readonly IBankAccountData _model;

    public BankAccountViewModel(IBankAccountData model)
    {
        _model = model;
        BankAccountOwner = model.cBankAccountOwner;
        BankName = model.cBankName;
        Iban = model.cIban;
        Bic = model.cBic;
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_BankAccountControl_lblBankAccountOwner_Text))]
    public string BankAccountOwner { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_BankAccountControl_lblBankName_Text))]
    public string BankName { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_BankAccountControl_lblIban_Text))]
    public string Iban { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_BankAccountControl_lblBic_Text))]
    public string Bic { get; set; }

    /// <summary>
    /// Overwrites all four columns at once, including unchanged and null values.
    /// ShipperAccountViewModel runs it only for the DHL carriers, since Post AT and DPD Meta write
    /// the same columns through their own view models.
    /// </summary>
    public void WriteValuesBackToModel()
    {
        _model.cBankAccountOwner = BankAccountOwner;
        _model.cBankName = BankName;
        _model.cIban = Iban;
        _model.cBic = Bic;
    }
}
