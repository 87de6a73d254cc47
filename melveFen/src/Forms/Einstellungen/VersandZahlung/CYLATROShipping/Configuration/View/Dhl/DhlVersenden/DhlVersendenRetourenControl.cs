using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using talteNor;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The returns tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model (DhlVersendenReturnViewModel),
/// checks it and takes its request for the shipper accounts' management, and from its resource texts: the return service
/// (a group that switches it on), the returns account, the portal id, the receiver's name and the enclosed return. The
/// label type, the returns reference and "use as enclosed return" that its texts also name are settings that no file
/// holds, and wait (README).
/// </summary>
public class DhlVersendenRetourenControl : ShippingConfigurationControlBase
{
    private readonly SimpleObjectBinder<DhlVersendenReturnViewModel> _binder;
    private readonly CheckGroupBox gbReturnService = new CheckGroupBox { Name = "gbReturnService", Dock = DockStyle.Top, AutoSize = true, DisableChildrenIfUnchecked = true };
    private readonly TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2 };
    private readonly SelectCylatroShippingUserAccountControl selectCylatroShippingReturnUserAccountControl = new SelectCylatroShippingUserAccountControl { Dock = DockStyle.Fill };
    private readonly Label lblPortalId = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbPortalId = new TextBox { Name = "tbPortalId", Dock = DockStyle.Fill };
    private readonly Label lblReturnReceiverName = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbReturnReceiverName = new TextBox { Name = "tbReturnReceiverName", Dock = DockStyle.Fill };
    private readonly CheckBox cbBeilegeretoure = new CheckBox { Name = "cbBeilegeretoure", AutoSize = true, Dock = DockStyle.Top };

    public DhlVersendenRetourenControl()
    {
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel.Controls.Add(selectCylatroShippingReturnUserAccountControl, 0, 0);
        tableLayoutPanel.SetColumnSpan(selectCylatroShippingReturnUserAccountControl, 2);
        tableLayoutPanel.Controls.Add(lblPortalId, 0, 1);
        tableLayoutPanel.Controls.Add(tbPortalId, 1, 1);
        tableLayoutPanel.Controls.Add(lblReturnReceiverName, 0, 2);
        tableLayoutPanel.Controls.Add(tbReturnReceiverName, 1, 2);
        gbReturnService.Controls.Add(tableLayoutPanel);
        // Docked to the top: the last added comes first.
        Controls.Add(cbBeilegeretoure);
        Controls.Add(gbReturnService);

        if (!DesignMode)
        {
            _binder = new SimpleObjectBinder<DhlVersendenReturnViewModel>(this, errorProvider1);
            // The group's check box is no value the binder watches: its change is written on by hand.
            gbReturnService.CheckedChanged += (sender, e) => _binder.ManualSyncToObject(() => ReturnDataSource.IsEnabledForReturnService);
        }

        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_DisplayName;
        gbReturnService.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_gbReturnService_Text;
        lblPortalId.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblPortalId_Text;
        lblReturnReceiverName.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblReturnReceiverName_Text;
        cbBeilegeretoure.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_cbBeilegeretoure_Text;
    }

    /// <summary>The tab's view model, which its host hands on (DhlVersendenShippingConfigurationViewModel.ReturnViewModel).</summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new DhlVersendenReturnViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;
            _binder.Bind(() => ReturnDataSource.IsEnabledForReturnService, () => IsEnabledForReturnService, gbReturnService);
            _binder.Bind(() => ReturnDataSource.ReturnPortalId, () => ReturnPortalId, tbPortalId);
            _binder.Bind(() => ReturnDataSource.ReturnReceiverName, () => ReturnReceiverName, tbReturnReceiverName);
            _binder.Bind(() => ReturnDataSource.EnclosedReturnEnabled, () => EnclosedReturnEnabled, cbBeilegeretoure);
            selectCylatroShippingReturnUserAccountControl.DataSource = value.ReturnServiceShipperAccount;
        }
    }

    private DhlVersendenReturnViewModel ReturnDataSource => _binder.DataSource;

    private bool IsEnabledForReturnService
    {
        get => gbReturnService.Checked;
        set => gbReturnService.Checked = value;
    }

    private string ReturnPortalId
    {
        get => tbPortalId.Text;
        set => tbPortalId.Text = value;
    }

    private string ReturnReceiverName
    {
        get => tbReturnReceiverName.Text;
        set => tbReturnReceiverName.Text = value;
    }

    private bool EnclosedReturnEnabled
    {
        get => cbBeilegeretoure.Checked;
        set => cbBeilegeretoure.Checked = value;
    }

    /// <summary>While the return service is on, the portal id, the receiver's name and the returns account are needed.</summary>
    public override bool ValidateVm()
    {
        if (ReturnDataSource == null)
        {
            return true;
        }

        bool bPortal = SetError(tbPortalId, ReturnDataSource.ValidatePortalId());
        bool bEmpfaenger = SetError(tbReturnReceiverName, ReturnDataSource.ValidateReturnReceiverName());
        bool bKonto = !ReturnDataSource.IsEnabledForReturnService || selectCylatroShippingReturnUserAccountControl.ValidateVm();
        return bPortal && bEmpfaenger && bKonto;
    }

    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent -= value;
    }
}
