/*
 * Takes a snapshot of a DPD Meta account's business unit and its four cash-on-delivery bank
 * columns. Edits stay in plain auto-properties, which raise no change notification and carry no
 * validation attributes, until WriteValuesBackToModel copies all five back.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The business unit of a DPD Meta account and the bank account that its cash on delivery is paid to; the values are
/// copied from the account once and written back by <see cref="WriteValuesBackToModel"/>.
/// </summary>
public class DpdMetaUserDataViewModel : ValidatableViewModelBase
{
    private readonly cylatroShipperaccount _model;

    /// <summary>
    /// The bank columns read here are the same ones BankAccountViewModel reads, so both view models
    /// of one account start with identical bank values.
    /// </summary>
    public DpdMetaUserDataViewModel(cylatroShipperaccount model)
    {
        _model = model;
        DpdMetaBUnit = model.cDpdMetaBUnit;
        BankAccountOwner = model.cBankAccountOwner;
        BankName = model.cBankName;
        Iban = model.cIban;
        Bic = model.cBic;
    }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_DpdMetaUserDataViewModel_BuCode_Name))]
    public string DpdMetaBUnit { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodViewModel_BankAccountOwner_Name))]
    public string BankAccountOwner { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodViewModel_BankName_Name))]
    public string BankName { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodViewModel_Iban_Name))]
    public string Iban { get; set; }

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodViewModel_Bic_Name))]
    public string Bic { get; set; }

    /// <summary>
    /// This also writes the bank columns, so if another view model's write-back for those columns
    /// ran after it, the later call would win. ShipperAccountViewModel calls it only when the
    /// carrier is DPD Meta.
    /// </summary>
    public void WriteValuesBackToModel()
    {
        _model.cDpdMetaBUnit = DpdMetaBUnit;
        _model.cBankAccountOwner = BankAccountOwner;
        _model.cBankName = BankName;
        _model.cIban = Iban;
        _model.cBic = Bic;
    }
}
