using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;

/// <summary>
/// The cash on delivery tab of the DHL Versenden settings. No file holds this panel: it is written from its caller
/// (DhlVersendenShippingControl and its designer), which names it, sets its view model and checks it, and from its
/// resource texts (ShipperManagement_DHLVersendenCodControl_*: the group, the two references and the amount), which name
/// the fields of the API 4 cash on delivery panel (CodControl). It edits the cash on delivery settings that the DHL view
/// models hold (DhlShippingConfigurationViewModelBase: references 1 and 2, the split of the amount).
/// </summary>
public class DHLVersendenCodControl : ShippingConfigurationControlBase
{
    private readonly SimpleViewModelBinder<DhlShippingConfigurationViewModelBase> _binder;
    private readonly GroupBox gbCOD = new GroupBox { Dock = DockStyle.Top, AutoSize = true };
    private readonly TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2 };
    private readonly Label lblNote1 = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly Label lblNote2 = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly Label lblNachnahme = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbNote1 = new TextBox { Name = "tbNote1", Dock = DockStyle.Fill };
    private readonly TextBox tbNote2 = new TextBox { Name = "tbNote2", Dock = DockStyle.Fill };
    private readonly ComboBox cbCodAmountDistributionType = new ComboBox { Name = "cbCodAmountDistributionType", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

    public DHLVersendenCodControl()
    {
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel.Controls.Add(lblNote1, 0, 0);
        tableLayoutPanel.Controls.Add(tbNote1, 1, 0);
        tableLayoutPanel.Controls.Add(lblNote2, 0, 1);
        tableLayoutPanel.Controls.Add(tbNote2, 1, 1);
        tableLayoutPanel.Controls.Add(lblNachnahme, 0, 2);
        tableLayoutPanel.Controls.Add(cbCodAmountDistributionType, 1, 2);
        gbCOD.Controls.Add(tableLayoutPanel);
        Controls.Add(gbCOD);

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DhlShippingConfigurationViewModelBase>(this, errorProvider1);
        }

        DisplayName = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_DisplayName;
        gbCOD.Text = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_gbCOD_Text;
        lblNote1.Text = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_lblNote1_Text;
        lblNote2.Text = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_lblNote2_Text;
        lblNachnahme.Text = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_lblNachnahme_Text;
    }

    public override ShippingConfigurationViewModelBase DataSource
    {
        get => base.DataSource;
        set
        {
            base.DataSource = value;
            if (value is DhlShippingConfigurationViewModelBase dhl)
            {
                // The list is filled before the bindings write the stored split into it.
                cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>().ToList();
                _binder.DataSource = dhl;
                _binder.Bind(() => DhlDataSource.CodReference, () => CodReference, tbNote1);
                _binder.Bind(() => DhlDataSource.CodReference2, () => CodReference2, tbNote2);
                _binder.Bind(() => DhlDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
            }
        }
    }

    private DhlShippingConfigurationViewModelBase DhlDataSource => _binder.DataSource;

    private string CodReference
    {
        get => tbNote1.Text;
        set => tbNote1.Text = value;
    }

    private string CodReference2
    {
        get => tbNote2.Text;
        set => tbNote2.Text = value;
    }

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        get => cbCodAmountDistributionType.SelectedItem is EnumValue item ? (CodAmountDistributionTypes)item.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        set => cbCodAmountDistributionType.SelectedItem = ((IEnumerable<EnumValue>)cbCodAmountDistributionType.DataSource).FirstOrDefault(a => a.Value == (int)value);
    }
}
