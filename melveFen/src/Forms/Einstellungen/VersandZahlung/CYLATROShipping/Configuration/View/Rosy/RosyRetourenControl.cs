/*
 * A WinForms control that edits a view model's return settings: receiver ID, reference and
 * document type, plus a nested account selection control. Setting DataSource wires the combo box
 * helper and the binder, hands the account sub-model and the document type list to their
 * consumers, and only then gives the view model to the binder. The two "..." buttons open a
 * template editor on the current text and write an accepted result back through the binder.
 * ValidateVm combines the view model's receiver ID check with the nested control's validation.
 */
using melveFen.Classes.Templates;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using talteNor;
using talteNor.Binding;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy;

public partial class RosyRetourenControl: ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<RosyReturnViewModel> _binder;
    
    public RosyRetourenControl()
    {
        InitializeComponent();
        
        // The binder is created only at runtime, so in the designer _binder stays null.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<RosyReturnViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    /// <summary>
    /// Subscribers are attached directly to the nested account control's event, so this control
    /// keeps no handler list of its own.
    /// </summary>
    public event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent -= value;
    }

    /// <summary>
    /// Items are keyed by Id, and a null item maps to key 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<DocumentTypeViewModel, int> _documentTypeListBindingHelper = new( documentType => documentType?.Id ?? 0);

    private void InitializeComboBoxBindings()
    {
        _documentTypeListBindingHelper.Bind(cbDocumentType, nameof(DocumentTypeViewModel.DisplayName));
    }
    
   
    public override bool ValidateVm()
    {
        // An empty or whitespace message from the view model counts as valid.
        var returnReceiverIdError = DataSource.ValidateReturnReceiverId();

        var result = new List<bool>
            { 
                string.IsNullOrWhiteSpace(returnReceiverIdError)
            }
             ;

        // The error icon is set only when the text box is blank, but the view model's message
        // still decides the result whenever it is non-empty.
        if (string.IsNullOrWhiteSpace(ReturnReceiverId))
        {
            result.Add(SetError(tbReturnReceiverId, returnReceiverIdError));
        }

        // Lets the nested account control run its own validation.
        selectCylatroShippingReturnUserAccountControl.ValidateVm();

        return result.All(a => a);
    }

    private void btnEditRetourenReferenz_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        var result = templateEditor.ShowDialog(tbReturnReference.Text);
        if (result == DialogResult.OK)
        {
            tbReturnReference.Text = templateEditor.DataSource;
            // Pushes the edited text into the view model's ReturnReferenze through the binder.
            _binder.ManualSyncToObject(() => DataSource.ReturnReferenze);
        }
    }

    private void btnEditRetourenReceiverId_Click(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();
        var result = templateEditor.ShowDialog(tbReturnReceiverId.Text);
        if (result == DialogResult.OK)
        {
            tbReturnReceiverId.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource.ReturnReceiverId);
        }
    }

    private void InitializeBindings()
    {
        // Each binding pairs a view model property with the private property that reads or writes
        // the matching control.
        _binder.Bind(() => DataSource.ReturnReferenze, () => ReturnReferenze, tbReturnReference);
        _binder.Bind(() => DataSource.ReturnReceiverId, () => ReturnReceiverId, tbReturnReceiverId);
        _binder.Bind(() => DataSource.ReturnDocumentType, () => SelectedReturnDocumentType, cbDocumentType);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public RosyReturnViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The bindings are set up here, before the view model is assigned, so they are in
            // place when the binder receives it.
            InitializeComboBoxBindings();
            InitializeBindings();

            selectCylatroShippingReturnUserAccountControl.DataSource = value.ReturnServiceShipperAccount;
            // The list must reach the helper before the binder gets the view model, because
            // SelectedReturnDocumentType looks items up in this list.
            _documentTypeListBindingHelper.DataSource = value.DocumentTypes;
            
            _binder.DataSource = value;
        }
    }
    private string ReturnReceiverId
    {
        get => tbReturnReceiverId.Text;
        set => tbReturnReceiverId.Text = value;
    }
    private string ReturnReferenze
    {
        get => tbReturnReference.Text;
        set => tbReturnReference.Text = value;
    }
    private DocumentTypeViewModel SelectedReturnDocumentType
    {
        get => cbDocumentType.SelectedValue as DocumentTypeViewModel;
        set
        {
            // A null value leaves the current selection unchanged.
            if (value is null)
            {
                return;
            }

            // Items are matched by Id, not by reference. For example, with list Ids 1 and 3, a
            // value with Id 3 selects the list's own item, while Id 7 falls back to the first
            // entry.
            var documentType = _documentTypeListBindingHelper.DataSource.FirstOrDefault(documentType => documentType.Id == value.Id);
            if (documentType is null)
            {
                cbDocumentType.SelectedIndex = 0;
                return;
            }

            cbDocumentType.SelectedItem = documentType;
        }
    }

    #region Sprachanpassung

    public void InitializeLocalizations()
    {
        lblDocumentType.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblEtikettentyp_Text;
        lblReturnReceiverId.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblReturnReceiverName_Text;
        DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_DisplayName;
        lblRetourenReferenznummer.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_lblRetourenReferenznummer_Text;
    }

    #endregion
}
