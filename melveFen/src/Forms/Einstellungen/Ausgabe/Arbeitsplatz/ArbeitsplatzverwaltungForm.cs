/*
 * Shows one dialog with two pages: printer assignment, whose data DataSource hands straight to the
 * output control, and the scale page, where a serial interface control sits above a command
 * control and both share one scale settings object. The constructor rebuilds the footer with save
 * and cancel buttons and assigns it to the form. Callers read the entered values back through the
 * properties after the dialog closes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Einstellungen.Ausgabe.Arbeitsplatz;
using melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz.Resources;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz;

/// <summary>
/// The workstation management: the printers of the template sets for the signed-in user on this computer, on the page
/// "Drucken/Faxen", and the serial settings of its scale (the first commit's scale controls) on the page "Waage"; saved
/// with the footer's save button.
/// </summary>
internal sealed class ArbeitsplatzverwaltungForm : BaseForm
{
    private cylatroDialogHeader ctrlHeader;
    private TabControl tcMain;
    private TabPage tpDruckenFaxen;
    private ArbeitsplatzverwaltungAusgabeControl ctrlAusgabe;
    private TabPage tpWaage;
    private Waage.Controls.ScaleInterface ctrlWaageSchnittstelle;
    private Waage.Controls.SendCommand ctrlWaageBefehl;
    private cylatroDialogFooter ctrlFooter;

    public ArbeitsplatzverwaltungForm()
    {
        InitializeComponent();

        // The footer's own buttons are cleared first, so only the save and cancel items exist, and
        // AssignToForm runs only after both are added.
        ctrlFooter.Buttons.Clear();
        ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungForm_Button_Footer_Speichern });
        ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        ctrlFooter.AssignToForm(this);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ArbeitsplatzverwaltungDataSource DataSource
    {
        get => ctrlAusgabe.DataSource;
        set => ctrlAusgabe.DataSource = value;
    }

    /// <summary>The scale's settings that the page "Waage" shows and edits.</summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Waage.ScaleDatasource WaageDataSource
    {
        get => ctrlWaageSchnittstelle.DataSource;
        // The chained assignment gives both scale controls the same object, so the interface and
        // command parts edit one settings instance.
        set => ctrlWaageSchnittstelle.DataSource = ctrlWaageBefehl.DataSource = value;
    }

    /// <summary>The line ending chosen on the page "Waage" (its control does not write it back).</summary>
    public string WaageBefehl => ctrlWaageBefehl.Command;

    internal cylatroDialogFooter DialogFooter => ctrlFooter;

    /// <summary>
    /// WinForms docks the most recently added control first. The header and footer are added after
    /// the tab control, so they take the top and bottom edges and the tab control fills the rest.
    /// On the scale page the interface control is added last, so it sits above the command control.
    /// </summary>
    private void InitializeComponent()
    {
        ctrlHeader = new cylatroDialogHeader();
        tcMain = new TabControl();
        tpDruckenFaxen = new TabPage(ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungForm_TapPage_Drucken_Faxen);
        ctrlAusgabe = new ArbeitsplatzverwaltungAusgabeControl();
        ctrlFooter = new cylatroDialogFooter();
        tpWaage = new TabPage("Waage");
        ctrlWaageSchnittstelle = new Waage.Controls.ScaleInterface();
        ctrlWaageBefehl = new Waage.Controls.SendCommand();
        SuspendLayout();

        ctrlHeader.Dock = DockStyle.Top;
        ctrlHeader.Name = "ctrlHeader";
        ctrlHeader.Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungForm_Header_Header_Title;
        ctrlHeader.Description = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungForm_Header_HeaderDescription;

        ctrlAusgabe.Dock = DockStyle.Fill;
        ctrlAusgabe.Name = "ctrlAusgabe";
        tpDruckenFaxen.Name = "tpDruckenFaxen";
        tpDruckenFaxen.Controls.Add(ctrlAusgabe);

        tcMain.Dock = DockStyle.Fill;
        tcMain.Name = "tcMain";
        tcMain.TabPages.Add(tpDruckenFaxen);

        ctrlWaageBefehl.Dock = DockStyle.Top;
        ctrlWaageBefehl.Name = "ctrlWaageBefehl";
        ctrlWaageSchnittstelle.Dock = DockStyle.Top;
        ctrlWaageSchnittstelle.Name = "ctrlWaageSchnittstelle";
        tpWaage.Name = "tpWaage";
        tpWaage.Controls.Add(ctrlWaageBefehl);
        tpWaage.Controls.Add(ctrlWaageSchnittstelle);
        tcMain.TabPages.Add(tpWaage);

        ctrlFooter.Dock = DockStyle.Bottom;
        ctrlFooter.Name = "ctrlFooter";

        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1050, 800);
        Controls.Add(tcMain);
        Controls.Add(ctrlHeader);
        Controls.Add(ctrlFooter);
        Name = "ArbeitsplatzverwaltungForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = ArbeitsplatzverwaltungResources.ArbeitsplatzverwaltungForm_String_Name;
        ResumeLayout(false);
    }
}
