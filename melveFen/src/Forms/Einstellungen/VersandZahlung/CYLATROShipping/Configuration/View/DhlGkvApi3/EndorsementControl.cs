/*
 * A user control that shows one drop-down for choosing an endorsement type and binds that choice
 * to an EndorsementViewModel. Assigning DataSource first fills the drop-down with the enum's
 * values, then links the model's EndorsementType to the private EndorsementType property, and only
 * then passes the model to the binder. The private property turns the selected list entry into the
 * enum value and back.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

[ToolboxItem(false)]
public partial class EndorsementControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<EndorsementViewModel> _binder;

    public EndorsementControl()
    {
        InitializeComponent();

        // _binder stays null in design mode, so DataSource and the bindings only work at run time.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<EndorsementViewModel>(this, errorProvider1);
        }

        // Runs after InitializeComponent, so the resource texts replace the captions set by the
        // designer.
        InitializeLocalizations();
    }

    /// <summary>
    /// Creates and initializes the bindings for the control.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.EndorsementType, () => EndorsementType, cbEndorsementType);
    }

    /// <summary>
    /// Initializes the bindings of a ComboBox control.
    /// </summary>
    private void InitializeComboBoxBindings()
    {
        cbEndorsementType.DataSource = EnumReader.GetValues<EndorsementType>();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new EndorsementViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Assigning the same model again skips refilling the list and binding it again.
            if (_binder.DataSource != value)
            {
                InitializeComboBoxBindings();
                // The list must be filled first, because the EndorsementType setter casts the
                // combo box's DataSource to a sequence and would throw on null.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }
    }

    private EndorsementType EndorsementType
    {
        get
        {
            if (cbEndorsementType.SelectedValue != null &&
                cbEndorsementType.SelectedItem is EnumValue endorsementTypeEnum)
            {
                return (EndorsementType)endorsementTypeEnum.Value;
            }

            // Immediate is returned when nothing is selected or the selected item is not an
            // EnumValue.
            return EndorsementType.Immediate;
        }
        set
        {
            EnumValue selectedItem = ((IEnumerable<EnumValue>)cbEndorsementType.DataSource).FirstOrDefault(a => (EndorsementType)a.EnumInstance == value);
            if (selectedItem != null)
            {
                cbEndorsementType.SelectedItem = selectedItem;
            }
            else
            {
                // A value with no matching entry selects the first entry in the list.
                cbEndorsementType.SelectedIndex = 0;
            }
        }
    }

    public void InitializeLocalizations()
    {
        lblEndorsementType.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_EndorsementControl_lblEndorsementType_Text;
        gbEndorsement.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_EndorsementControl_gbEndorsement_Text;
    }
}
