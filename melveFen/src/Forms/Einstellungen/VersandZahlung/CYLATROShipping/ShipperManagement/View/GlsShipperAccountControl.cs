/*
 * Edits a GLS shipper account. The general-data, address and GLS ID parts all receive the same
 * ShipperAccountViewModel when DataSource is set. The two ID text boxes are bound to the account's
 * GlsUserDataViewModel through a binder. Validation combines the general-data control's own check
 * with per-field checks on those two IDs. Type-change events from the general-data control are
 * passed on to the base class.
 */
using CYLATRO.Common.Extensions;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

public partial class GlsShipperAccountControl : ShipperAccountControlBase, ILocalizable
{
    /// <summary>
    /// Created only when not in design mode, so at design time it stays null; DataSource and
    /// ValidateVm dereference it without checks.
    /// </summary>
    private readonly SimpleViewModelBinder<GlsUserDataViewModel> _glsUserDataBinder;

    /// <summary>
    /// Hidden serialization keeps the designer from writing the current text-box contents into the
    /// generated code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string CustomerId
    {
        get => tbCustomerId.Text;
        set => tbCustomerId.Text = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ContactId
    {
        get => tbContactId.Text;
        set => tbContactId.Text = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShipperAccountViewModel DataSource
    {
        get => _generalDataControl.DataSource;
        set
        {
            // Bindings are set up before the binder receives its DataSource, and this runs on
            // every assignment. Value must not be null, because its GlsUserDataViewModel is read
            // directly.
            InitializeBindings();
            _glsUserDataBinder.DataSource = value.GlsUserDataViewModel;
            _generalDataControl.DataSource = value;
            selectShipperAddressControl.DataSource = value;
        }
    }

    public GlsShipperAccountControl()
    {
        InitializeComponent();
        if (!DesignMode)
        {
            _glsUserDataBinder
                = new SimpleViewModelBinder<GlsUserDataViewModel>(this, errorProvider1);
        }

        // Runs after InitializeComponent, so the resource texts replace the captions fixed in the
        // designer code.
        InitializeLocalizations();
    }

    public void InitializeLocalizations()
    {
        gbGlsSpecificData.Text = 
            Resources.CYLATROShippingResources.ShipperManagement_GlsShipperAccountControl_gbGlsSpecificData_Text;
        lblContactId.Text = Resources.CYLATROShippingResources.ShipperManagement_GlsShipperAccountControl_lblContactId_Text;
        lblCustomerId.Text = 
            Resources.CYLATROShippingResources.ShipperManagement_GlsShipperAccountControl_lblCustomerId_Text;
        gbBasicSettings.Text = 
            Resources.CYLATROShippingResources.ShipperManagement_GlsShipperAccountControl_gbBasicSettings_Text;
    }

    public override bool ValidateVm()
    {
        // Putting the results in a list evaluates all three checks before All is applied. Both
        // text boxes therefore get their errors set even when an earlier check fails, which a
        // short-circuiting && chain would skip.
        var isValid = new List<bool>
        {
            _generalDataControl.ValidateVm(),
            SetError(tbCustomerId, _glsUserDataBinder.DataSource.ValidateProperty(() => _glsUserDataBinder.DataSource.CustomerId)),
            SetError(tbContactId, _glsUserDataBinder.DataSource.ValidateProperty(() => _glsUserDataBinder.DataSource.ContactId))
        }.All(a => a);
        return isValid;
    }

    private void InitializeBindings()
    {
        // Each call pairs a view-model property with the matching control property and the text
        // box that shows it.
        _glsUserDataBinder.Bind(() => _glsUserDataBinder.DataSource.CustomerId, () => CustomerId, tbCustomerId);
        _glsUserDataBinder.Bind(() => _glsUserDataBinder.DataSource.ContactId, () => ContactId, tbContactId);
    }

    private void _generalDataControl_ShipperAccountTypeChanged(object sender, EventArgs e)
    {
        // Re-raised through the base class so listeners of this control see changes made inside
        // the nested general-data control.
        OnShipperAccountTypeChanged();
    }

    private void _generalDataControl_VersanddienstleisterTypeChanged(object sender, EventArgs e)
    {
        OnVersanddienstleisterChanged();
    }
}
