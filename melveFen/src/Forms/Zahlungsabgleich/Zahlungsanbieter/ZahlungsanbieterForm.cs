/*
 * Dialog that hosts ZahlungsanbieterControl between a header and a footer. DataSource and the four
 * action properties pass straight through to the control, so the form keeps no state of its own.
 * The constructor order matters: InitializeComponent creates the controls, InitializeFooterButtons
 * rebuilds the footer, and only then can InitializeButtons and InitializeLocalizations look those
 * buttons up by type. Save ends the dialog with OK and Cancel ends it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

internal sealed class ZahlungsanbieterForm : BaseForm,
    IForm<ZahlungsanbieterForm, ZahlungsanbieterDataSource>, ILocalizable
{
    private IContainer components;
    private cylatroDialogFooter cylatroDialogFooter1;
    private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
    private ZahlungsanbieterControl zahlungsanbieterControl1;

    public ZahlungsanbieterForm()
    {
        InitializeComponent();
        // The header only exists after InitializeComponent, so the icon can only be set here,
        // after that call.
        cylatroDialogHeader1.IconImage = Properties.Resources.jtlicon;
        InitializeFooterButtons();
        InitializeButtons();
        InitializeLocalizations();
    }

    /// <summary>
    /// Reads and writes the control's DataSource directly. The attributes keep it out of the
    /// designer's property grid and out of generated code.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsanbieterDataSource DataSource
    {
        get => zahlungsanbieterControl1.DataSource;
        set => zahlungsanbieterControl1.DataSource = value;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IElementAction<IZahlungsabgleichModul> PaymentProviderAddAction =>
        zahlungsanbieterControl1.PaymentProviderAddAction;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IElementAction<ZahlungsanbieterKontoViewModel> PaymentProviderEditAction =>
        zahlungsanbieterControl1.PaymentProviderEditAction;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IElementAction<IList<ZahlungsanbieterKontoViewModel>> PaymentProviderDeleteAction =>
        zahlungsanbieterControl1.PaymentProviderDeleteAction;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IElementAction<IList<ZahlungsanbieterUnterkontoViewModel>> AccountLinkAction =>
        zahlungsanbieterControl1.AccountLinkAction;

    /// <summary>
    /// Delegates to the control, which rebuilds its account view models.
    /// </summary>
    public void RefreshAccounts()
    {
        zahlungsanbieterControl1.RefreshAccountViewModels();
    }

    private void InitializeButtons()
    {
        // getButton finds buttons by footer type, so this needs the two buttons that
        // InitializeFooterButtons added.
        cylatroDialogFooter1.getButton(cylatroFooterType.Save).DialogResult =
            DialogResult.OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult =
            DialogResult.Cancel;
    }

    private void InitializeFooterButtons()
    {
        // Clearing first leaves the footer with exactly the Save and Cancel items added below,
        // whatever it held before.
        cylatroDialogFooter1.Buttons.Clear();
        var saveButton = new cylatroFooterItem
        {
            Type = cylatroFooterType.Save,
            Name = "&Speichern",
        };
        cylatroDialogFooter1.Buttons.Add(saveButton);

        var cancelButton = new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel,
        };
        cylatroDialogFooter1.Buttons.Add(cancelButton);
    }

    /// <summary>
    /// Public, so it can be run again to re-apply every caption and header text from
    /// ZahlungResources. Both footer buttons must already exist.
    /// </summary>
    public void InitializeLocalizations()
    {
        cylatroDialogFooter1.getButton(cylatroFooterType.Save).Text =
            ZahlungResources.ZahlungsanbieterForm_Button_Footer_Speichern;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text =
            ZahlungResources.ZahlungsanbieterForm_Button_Footer_Abbrechen;
        Text = ZahlungResources.ZahlungsanbieterForm_Window_Title;
        cylatroDialogHeader1.Text = ZahlungResources.ZahlungsanbieterForm_Header_Text;
        cylatroDialogHeader1.Description = ZahlungResources.ZahlungsanbieterForm_Header_HeaderDescription;
        cylatroDialogHeader1.HelpText = ZahlungResources.ZahlungsanbieterForm_Header_HelpText;
        cylatroDialogHeader1.HelpUrl = "http://help.example/zahlungsanbieter";
    }

    /// <summary>
    /// Disposes the designer's component container, if one was created, before the base form cleans
    /// up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the three child controls and applies size and position from the form's resources.
    /// SuspendLayout and ResumeLayout(false) batch the layout while the controls are added.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(ZahlungsanbieterForm));
        cylatroDialogFooter1 = new cylatroDialogFooter();
        cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
        zahlungsanbieterControl1 = new ZahlungsanbieterControl();
        SuspendLayout();

        cylatroDialogFooter1.BackColor = SystemColors.Control;
        resources.ApplyResources(cylatroDialogFooter1, "cylatroDialogFooter1");
        cylatroDialogFooter1.Name = "cylatroDialogFooter1";

        cylatroDialogHeader1.BackColor = Color.White;
        resources.ApplyResources(cylatroDialogHeader1, "cylatroDialogHeader1");
        cylatroDialogHeader1.Name = "cylatroDialogHeader1";

        resources.ApplyResources(zahlungsanbieterControl1, "zahlungsanbieterControl1");
        zahlungsanbieterControl1.Name = "zahlungsanbieterControl1";

        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(zahlungsanbieterControl1);
        Controls.Add(cylatroDialogHeader1);
        Controls.Add(cylatroDialogFooter1);
        Name = "ZahlungsanbieterForm";
        ResumeLayout(false);
    }
}
