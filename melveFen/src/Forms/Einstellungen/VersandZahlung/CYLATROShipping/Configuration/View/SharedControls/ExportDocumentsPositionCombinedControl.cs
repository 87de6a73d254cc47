/*
 * Edits the settings for merging positions on export documents. The five bound values are the
 * on/off state of a check group box plus four text boxes for the start position, merged text,
 * Taric code and origin country. A binder links these values to an
 * IExportDocumentsPositionCombinedViewModel once DataSource is assigned. Each "..." button opens a
 * template editor on its box's text, writes an accepted result back and pushes it to the view
 * model. ValidateVm asks for all four texts only while the group box is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

public partial class ExportDocumentsPositionCombinedControl : ValidatableControlBase, ILocalizable
{
    
    #region Fields

    /// <summary>
    /// Pairs view model properties with the control's proxy properties and reports errors through
    /// errorProvider1.
    /// </summary>
    private readonly SimpleViewModelBinder<IExportDocumentsPositionCombinedViewModel> _binder;

    #endregion
    
    #region Ctor
    
    public ExportDocumentsPositionCombinedControl()
    {
        InitializeComponent();

        // In design mode no binder is created.
        if(!DesignMode)
            _binder = new(this, errorProvider1);
        
        // Runs after InitializeComponent so the resource strings replace the German texts the
        // designer sets.
        InitializeLocalizations();
    }

    #endregion
    
    #region Properties
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IExportDocumentsPositionCombinedViewModel? DataSource
    {
        get => _binder.DataSource;
        // Bindings are registered before the view model is assigned, so the binder has the
        // property pairs when it receives the object.
        set
        {
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// The string proxies read and write their text boxes directly. Hiding them from designer
    /// serialization keeps their values out of InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ExportDocumentPositionAt
    {
        get => tbxCombineAtPosition.Text;
        set => tbxCombineAtPosition.Text = value;
    }
    
    /// <summary>
    /// Mirrors the group box check state; this is the switch every validator below tests first.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UseExportDocumentsPositionCombinedControl
    {
        get => gbCombinePositions.Checked;
        set => gbCombinePositions.Checked = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ExportDocumentPositionCombinedText
    {
        get => tbxCombinedText.Text;
        set => tbxCombinedText.Text = value;
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ExportDocumentCombinedPositionTaricCode
    {
        get => tbxExportDocumentCombinedPositionTaricCode.Text;
        set => tbxExportDocumentCombinedPositionTaricCode.Text = value;
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ExportDocumentOrigionCountry
    {
        get => tbxCombineOrigionCountry.Text;
        set => tbxCombineOrigionCountry.Text = value;
    }

    #endregion

    #region Methods
    
    /// <summary>
    /// Sets the captions of the group box, the four labels, the link label and the four buttons.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbCombinePositions.Text = CYLATROShippingResources.ShippingConfiguration_Shared_gbCombinePositions_Text;
        lblCombineAtPosition.Text = CYLATROShippingResources.ShippingConfiguration_Shared_lblCombineAtPosition_Text;
        lblCombinedText.Text = CYLATROShippingResources.ShippingConfiguration_Shared_lblCombined_Text;
        lblCombineOrigionCountry.Text = CYLATROShippingResources.ShippingConfiguration_Shared_lblCombineOrigionCountry_Text;
        lblExportDocumentCombinedPositionTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_Shared_lblExportDocumentCombinedPositionTaricCode_Text;
        lblExportDocumentsPositionCombinedInformationLinkLabel.Text = CYLATROShippingResources.ShippingConfiguration_Shared_lblExportDocumentsPositionCombinedInformationLinkLabel_Text;
        btnCombineAtPosition.Text = CYLATROShippingResources.ShippingConfiguration_Shared_btnCombineAtPosition_Text;
        btnCombinedText.Text = CYLATROShippingResources.ShippingConfiguration_Shared_btnCombined_Text;
        btnCombineOrigionCountry.Text = CYLATROShippingResources.ShippingConfiguration_Shared_btnCombineOrigionCountry_Text;
        btnExportDocumentCombinedPositionTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_Shared_btnExportDocumentCombinedPositionTaricCode_Text;
    }

    /// <summary>
    /// Building the list runs all four SetError calls before All is applied, so every text box gets
    /// its error state updated even after an earlier one fails.
    /// </summary>
    public override bool ValidateVm() =>
        new List<bool>
        {
            SetError(tbxCombineAtPosition, ValidateExportDocumentPositionAt()),
            SetError(tbxCombinedText, ValidateExportDocumentPositionCombinedText()),
            SetError(tbxCombineOrigionCountry, ValidateExportDocumentOrigionCountry()),
            SetError(tbxExportDocumentCombinedPositionTaricCode, ValidateExportDocumentCombinedPositionTaricCode())
        }.All(a => a);

    /// <summary>
    /// Returns an error message only when merging is on and the field is empty or whitespace. For
    /// example, checked with "  " gives the message, while unchecked gives string.Empty whatever
    /// the text. The three methods below follow the same rule for their own fields.
    /// </summary>
    public string ValidateExportDocumentPositionAt()
    {
        if(gbCombinePositions.Checked && string.IsNullOrWhiteSpace(ExportDocumentPositionAt))
            return CYLATROShippingResources.ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_PositionAt_Error_Text;

        return string.Empty;
    }

    public string ValidateExportDocumentOrigionCountry()
    {
        if(gbCombinePositions.Checked && string.IsNullOrWhiteSpace(ExportDocumentOrigionCountry))
            return CYLATROShippingResources.ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_CountryCode_Error_Text;

        return string.Empty;
    }

    public string ValidateExportDocumentCombinedPositionTaricCode()
    {
        if(gbCombinePositions.Checked && string.IsNullOrWhiteSpace(ExportDocumentCombinedPositionTaricCode))
            return CYLATROShippingResources.ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_Taric_Code_Error_Text;

        return string.Empty;
    }

    public string ValidateExportDocumentPositionCombinedText()
    {
        if(gbCombinePositions.Checked && string.IsNullOrWhiteSpace(ExportDocumentPositionCombinedText))
            return CYLATROShippingResources.ShippingConfiguration_Shared_ValidateExportPositionCombinedControlTextBox_CombinedPosition_Error_Text;

        return string.Empty;
    }
    
    #endregion

    #region Events
    
    /// <summary>
    /// Opens the template editor seeded with the current text. On OK, the returned template
    /// replaces the box text; on any other result, the box and the view model stay unchanged.
    /// </summary>
    private void btnCombineAtPosition_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController templateEditor = new();
        if(templateEditor.ShowDialog(tbxCombineAtPosition.Text) == DialogResult.OK)
        {
            tbxCombineAtPosition.Text = templateEditor.DataSource;
            // Copies the new text box value into the view model's ExportDocumentPositionAt right
            // away through the binder. DataSource is dereferenced with !, so this path expects a
            // view model to have been assigned.
            _binder.ManualSyncToObject(() => DataSource!.ExportDocumentPositionAt);
        }
    }
    
    private void btnCombinedText_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController templateEditor = new();
        if(templateEditor.ShowDialog(tbxCombinedText.Text) == DialogResult.OK)
        {
            tbxCombinedText.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource!.ExportDocumentPositionCombinedText);
        }
    }

    /// <summary>
    /// Same flow as above, for the origin country box and the view model's
    /// ExportDocumentOrigionCountry.
    /// </summary>
    private void btnCombineOrigineCountry_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController templateEditor = new();
        if(templateEditor.ShowDialog(tbxCombineOrigionCountry.Text) == DialogResult.OK)
        {
            tbxCombineOrigionCountry.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource!.ExportDocumentOrigionCountry);
        }
    }

    /// <summary>
    /// Same flow, for the Taric code box; it syncs to the view model property
    /// ExportDoumentCombinedPositionTaricCode.
    /// </summary>
    private void btnExportDocumentCombinedPositionTaricCode_Click(object sender, EventArgs e)
    {
        TemplateEditorFormController templateEditor = new();
        if(templateEditor.ShowDialog(tbxExportDocumentCombinedPositionTaricCode.Text) == DialogResult.OK)
        {
            tbxExportDocumentCombinedPositionTaricCode.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(() => DataSource!.ExportDoumentCombinedPositionTaricCode);
        }
    }
    
    private void LblExportDocumentsPositionCombinedInformationLinkLabel_LinkClicked(object sender, EventArgs e)
    {
        // UseShellExecute lets the operating system open the resource string with its default
        // handler rather than starting it as an executable.
        Process.Start(new ProcessStartInfo
        {
            FileName = CYLATROShippingResources.ShippingConfiguration_Shared_ExportDocumentsPositionCombinedInformation_Link,
            UseShellExecute = true
        });
    }
    
    #endregion

    #region Private Methods

    /// <summary>
    /// Pairs each view model property with a proxy property and its control. The third argument
    /// names the control that the binder links to that pair.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource!.UseExportDocumentsPositionCombinedControl, () => UseExportDocumentsPositionCombinedControl, gbCombinePositions);
        _binder.Bind(() => DataSource!.ExportDocumentPositionAt, () => ExportDocumentPositionAt, tbxCombineAtPosition);
        _binder.Bind(() => DataSource!.ExportDocumentPositionCombinedText, () => ExportDocumentPositionCombinedText, tbxCombinedText);
        _binder.Bind(() => DataSource!.ExportDocumentOrigionCountry, () => ExportDocumentOrigionCountry, tbxCombineOrigionCountry);
        _binder.Bind(() => DataSource!.ExportDoumentCombinedPositionTaricCode, () => ExportDocumentCombinedPositionTaricCode, tbxExportDocumentCombinedPositionTaricCode);
    }
    
    #endregion
}
