/*
 * Shows a modal dialog around a settings control for DHL export documents, passing the view model
 * straight through to that control. The constructor rebuilds the footer with Save and Cancel,
 * binds them to the OK and Cancel dialog results, and then applies localized texts. When the
 * dialog closes with OK, the control's validation runs, and a failed check keeps the dialog open.
 */
using CYLATRO.Wawi.Contracts;
using talteNor.cylatroForm;
using privaNix;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship;

[SuppressMessage("Major Code Smell", "S110:Inheritance tree of classes should not be too deep", Justification = "Common base classes")]
public partial class DhlExportDocumentsSettingsForm : cylatroForm, ILocalizable
{
    /// <summary>
    /// Hidden from the designer and the property grid, so the designer neither shows nor serializes
    /// the view model.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IntrashipExportDocumentsSettingsViewModel IntrashipExportDocumentSettingsDataSource
    {
        get => settingsControl.DataSource;
        set => settingsControl.DataSource = value;
    }

    public DhlExportDocumentsSettingsForm()
    {
        InitializeComponent();
        // Must run before the getButton lookups below and in InitializeLocalizations, because it
        // creates the Save and Cancel items they fetch.
        InitializeFooterButtons();

        if (!DesignMode)
        {
            var buttonOk = dialogFooter.getButton(cylatroFooterType.Save);
            buttonOk.TabIndex = 0;
            // Pressing this button, or Enter through AcceptButton, sets DialogResult to OK, which
            // makes the FormClosing handler validate.
            buttonOk.DialogResult = DialogResult.OK;

            var buttonCancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            buttonCancel.TabIndex = 1;
            buttonCancel.DialogResult = DialogResult.Cancel;

            CancelButton = buttonCancel;
            AcceptButton = buttonOk;
        }

        // Replaces the header and help texts set in InitializeComponent with resource strings.
        InitializeLocalizations();
    }

    public void InitializeLocalizations()
    {
        var buttonOk = dialogFooter.getButton(cylatroFooterType.Save);
        var buttonCancel = dialogFooter.getButton(cylatroFooterType.Cancel);

        buttonOk.Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_Footer_Button_Ok_Text;
        buttonCancel.Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_Footer_Button_Cancel_Text;

        dialogHeader.Description = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HeaderDescription;
        dialogHeader.Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HeaderTitle;
        dialogHeader.HelpText = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HotlinkTitle;
        dialogHeader.HelpUrl = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_DialogHeader_HotlinkUrl;

        Text = CYLATROShippingResources.ShippingConfiguration_DhlExportDocumentsSettingsForm_Text;
    }

    public bool ValidateForm()
    {
        return settingsControl.ValidateVm();
    }

    private void DhlExportDocumentsSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only an OK close is validated; Cancel or the window's close box closes without checks.
        // Setting e.Cancel leaves the dialog open.
        if (DialogResult == DialogResult.OK && !ValidateForm())
            e.Cancel = true;
    }

    private void InitializeFooterButtons()
    {
        // Clearing first leaves exactly one Save and one Cancel item for getButton to find.
        dialogFooter.Buttons.Clear();

        dialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = "OK" });
        dialogFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
    }
}
