/*
 * Edits a DPD Meta shipper account. General account data and the shipper address are handled by
 * two child controls, while the business unit and four cash-on-delivery bank fields are bound to
 * the account's DpdMetaUserDataViewModel through a SimpleViewModelBinder. Assigning DataSource
 * drives everything: it checks the incoming account, registers the five text-box bindings, gives
 * the nested view model to the binder, then passes the whole account to the general-data and
 * address controls. In the designer the binder is never created, so binding is skipped.
 * Type-change events from the general-data control are forwarded to the base class.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using talteNor.Binding;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

public partial class DpdMetaShipperAccountControl : ShipperAccountControlBase, ILocalizable
{
    /// <summary>
    /// Stays null in design mode, and both InitializeBindings and the DataSource setter check for
    /// that before using it.
    /// </summary>
    private readonly SimpleViewModelBinder<DpdMetaUserDataViewModel>? _dpdMetaUserDataBinder;

    public DpdMetaShipperAccountControl()
    {
        InitializeComponent();
        // In the designer the binder is not created, so the control renders without any view-model
        // binding.
        if (!DesignMode)
        {
            if (errorProvider1 is null)
            {
                // The binder is constructed with the error provider, so a missing provider fails
                // here rather than at first binding.
                throw new InvalidOperationException($"{nameof(errorProvider1)} is not initialized.");
            }

            _dpdMetaUserDataBinder = new(this, errorProvider1);
        }

        // Runs after InitializeComponent so the resource texts replace the German captions set by
        // the designer.
        InitializeLocalizations();
    }

    /// <summary>
    /// The getter yields an empty string when the text box is absent, and the setter writes null as
    /// empty text. InitializeBindings refers to this property as the control-side end of a binding.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string BuUnit
    {
        get => tbBunit?.Text ?? string.Empty;
        set
        {
            if (tbBunit is not null)
            {
                tbBunit.Text = value ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// Uses the same null handling as BuUnit and is used only as a binding target in
    /// InitializeBindings.
    /// </summary>
    private string BankName
    {
        get => tbBankName?.Text ?? string.Empty;
        set
        {
            if (tbBankName is not null)
            {
                tbBankName.Text = value ?? string.Empty;
            }
        }
    }

    private string BankAccountOwner
    {
        get => tbBankAccountOwner?.Text ?? string.Empty;
        set
        {
            if (tbBankAccountOwner is not null)
            {
                tbBankAccountOwner.Text = value ?? string.Empty;
            }
        }
    }

    private string Iban
    {
        get => tbIban?.Text ?? string.Empty;
        set
        {
            if (tbIban is not null)
            {
                tbIban.Text = value ?? string.Empty;
            }
        }
    }

    private string Bic
    {
        get => tbBic?.Text ?? string.Empty;
        set
        {
            if (tbBic is not null)
            {
                tbBic.Text = value ?? string.Empty;
            }
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShipperAccountViewModel? DataSource
    {
        // Reads back the account last handed to the general-data control, not a field of this
        // control.
        get => _generalDataControl?.DataSource;
        set
        {
            // Both checks run before anything is changed, so a rejected value leaves the current
            // bindings and child sources as they were.
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value), $"{nameof(DataSource)} cannot be null.");
            }

            if (value.DpdMetaUserDataViewModel is null)
            {
                throw new ArgumentException($"{nameof(ShipperAccountViewModel.DpdMetaUserDataViewModel)} must not be null on the provided {nameof(DataSource)}.", nameof(value));
            }

            // Bindings are registered before the binder gets its source, and this happens on every
            // assignment. The lambdas refer to the binder's DataSource rather than to value.
            InitializeBindings();

            if (_dpdMetaUserDataBinder is not null)
            {
                _dpdMetaUserDataBinder.DataSource = value.DpdMetaUserDataViewModel;
            }

            if (_generalDataControl is null)
            {
                throw new InvalidOperationException($"{nameof(_generalDataControl)} is not initialized.");
            }

            // The general-data and address controls receive the whole account, not only the DPD
            // Meta part.
            _generalDataControl.DataSource = value;

            if (selectShipperAddressControl is null)
            {
                throw new InvalidOperationException($"{nameof(selectShipperAddressControl)} is not initialized.");
            }

            selectShipperAddressControl.DataSource = value;
        }
    }

    /// <summary>
    /// Only the cash-on-delivery group and its four labels are localized here. Other captions, such
    /// as the business unit label, keep their designer text.
    /// </summary>
    public void InitializeLocalizations()
    {
        if (gbCod is not null)
        {
            gbCod.Text = CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodControl_gbCod_Text;
        }

        if (lblBankAccountOwner is not null)
        {
            lblBankAccountOwner.Text = CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodControl_lblBankAccountOwner_Text;
        }

        if (lblBankName is not null)
        {
            lblBankName.Text = CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodControl_lblBankName_Text;
        }

        if (lblIban is not null)
        {
            lblIban.Text = CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodControl_lblIban_Text;
        }

        if (lblBic is not null)
        {
            lblBic.Text = CYLATROShippingResources.ShipperManagement_DpdMetaAccountCodControl_lblBic_Text;
        }
    }

    /// <summary>
    /// This control adds no checks of its own and always reports the view model as valid.
    /// </summary>
    public override bool ValidateVm() => true;

    /// <summary>
    /// Returns quietly when there is no binder. Otherwise it throws if any of the five text boxes
    /// is missing, and all five are checked before any binding is added.
    /// </summary>
    private void InitializeBindings()
    {
        if (_dpdMetaUserDataBinder is null)
        {
            return;
        }

        if (tbBunit is null)
        {
            throw new InvalidOperationException($"{nameof(tbBunit)} is not initialized.");
        }

        if (tbBankName is null)
        {
            throw new InvalidOperationException($"{nameof(tbBankName)} is not initialized.");
        }

        if (tbBankAccountOwner is null)
        {
            throw new InvalidOperationException($"{nameof(tbBankAccountOwner)} is not initialized.");
        }

        if (tbIban is null)
        {
            throw new InvalidOperationException($"{nameof(tbIban)} is not initialized.");
        }

        if (tbBic is null)
        {
            throw new InvalidOperationException($"{nameof(tbBic)} is not initialized.");
        }

        // Each call links a view-model property, the matching private or public property of this
        // control, and the text box that shows it.
        _dpdMetaUserDataBinder.Bind<string>(() => _dpdMetaUserDataBinder.DataSource.DpdMetaBUnit, () => BuUnit, tbBunit);
        _dpdMetaUserDataBinder.Bind<string>(() => _dpdMetaUserDataBinder.DataSource.BankName, () => BankName, tbBankName);
        _dpdMetaUserDataBinder.Bind<string>(() => _dpdMetaUserDataBinder.DataSource.BankAccountOwner, () => BankAccountOwner, tbBankAccountOwner);
        _dpdMetaUserDataBinder.Bind<string>(() => _dpdMetaUserDataBinder.DataSource.Iban, () => Iban, tbIban);
        _dpdMetaUserDataBinder.Bind<string>(() => _dpdMetaUserDataBinder.DataSource.Bic, () => Bic, tbBic);
    }

    /// <summary>
    /// Both handlers hand the child's events to the base class's notification methods without
    /// inspecting sender or arguments.
    /// </summary>
    private void _generalDataControl_ShipperAccountTypeChanged(object? sender, EventArgs e)
        => OnShipperAccountTypeChanged();

    private void _generalDataControl_VersanddienstleisterTypeChanged(object? sender, EventArgs e)
        => OnVersanddienstleisterChanged();
}
