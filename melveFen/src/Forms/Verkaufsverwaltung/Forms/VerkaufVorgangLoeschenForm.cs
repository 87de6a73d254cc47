/*
 * Modal yes/no dialog that confirms deleting a sales operation and lets the user enter an optional
 * reason. The constructor builds the designer controls, replaces the footer buttons with Yes and
 * No, and then overwrites the designer texts with localized resource strings naming the operation.
 * The footer's Yes and No events set DialogResult and close the form, and the caller reads the
 * trimmed reason from Grund afterwards.
 */
using System;
using System.Windows.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using talteNor.cylatroForm;
using CYLATRO.Framework.Core.Tools;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Framework.Core.Attributes.Helper;

namespace melveFen.Forms.Verkaufsverwaltung.Forms;

[SuppressMessage("ReSharper", "LocalizableElement")]
public class VerkaufVorgangLoeschenForm : cylatroForm
{
    private System.ComponentModel.IContainer components = null;

    private privaNix.cylatroDialogHeader Header;

    private privaNix.cylatroDialogFooter Footer;
    private TableLayoutPanel tlpMain;
    private Label lblRückfrage;
    private GroupBox gbGrund;
    private TextBox tbGrund;

    /// <summary>
    /// The order matters: InitializeComponent creates Header, Footer and the labels, and both later
    /// calls would fail on null controls without it.
    /// </summary>
    public VerkaufVorgangLoeschenForm(
        LöschenVorgang vorgangsart
        )
    {
        this.InitializeComponent();

        this.InitializeFooterButtons();
        this.InitializeLabels(vorgangsart);
    }

    /// <summary>
    /// Trimmed text, so a reason made only of spaces comes back as an empty string.
    /// </summary>
    public string Grund => this.tbGrund.Text.Trim();

    private void InitializeLabels(LöschenVorgang vorgangsart)
    {
        // These resource texts replace the German defaults set in InitializeComponent.
        this.Header.Description = VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Header_Description;
        this.Header.HelpText = VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Header_HelpText;
        this.Header.Text = VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Header_Text;
        this.Header.HelpText = VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Header_HelpText;

        // The question text is built from a resource format string, with a line break and the
        // display value of the chosen operation passed as the format arguments.
        this.lblRückfrage.Text = string.Format(VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Main_Rueckfragen_Text, Environment.NewLine,
            EnumHelper.GetEnumDisplayValue(vorgangsart));
        this.gbGrund.Text = VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Main_Grund_Text;

        // The window title uses the same resource text as the header.
        this.Text = VerkaufsverwaltungResources.Verkauf_VorgangLoeschenDialog_Header_Text;
    }


    /// <summary>
    /// Yes becomes the dialog's result, so a caller checking ShowDialog for DialogResult.Yes knows
    /// it should go ahead and read Grund.
    /// </summary>
    private void Footer_ClickedYes(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Yes;
        this.Close();
    }

    /// <summary>
    /// No is reported explicitly, so the caller does not proceed with the deletion.
    /// </summary>
    private void Footer_ClickedNo(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.No;
        this.Close();
    }

    /// <summary>
    /// Initialisiert die Buttons im Dialog-Footer.
    /// </summary>
    private void InitializeFooterButtons()
    {
        // The list is cleared first so that only these two buttons show, in the order Yes then No.
        // Their clicks reach the handlers wired in InitializeComponent.
        this.Footer.Buttons.Clear();
        this.Footer.Buttons.Add(
            new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.Yes });
        this.Footer.Buttons.Add(
            new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.No });
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The component container is disposed only on an explicit Dispose call and only if one
        // exists.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerkaufVorgangLoeschenForm));
        this.Header = new privaNix.cylatroDialogHeader();
        this.Footer = new privaNix.cylatroDialogFooter();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.lblRückfrage = new System.Windows.Forms.Label();
        this.gbGrund = new System.Windows.Forms.GroupBox();
        this.tbGrund = new System.Windows.Forms.TextBox();
        this.tlpMain.SuspendLayout();
        this.gbGrund.SuspendLayout();
        this.SuspendLayout();
        // 
        // Header
        // 
        this.Header.BackColor = System.Drawing.Color.White;
        this.Header.Description = "Hier können Sie den Vorgang löschen und optional einen Grund angeben";
        resources.ApplyResources(this.Header, "Header");
        this.Header.HelpText = "Dokumentation";
        this.Header.HelpUrl = System.String.Empty;
        this.Header.Name = "Header";
        this.Header.TabStop = false;
        // 
        // Footer
        // 
        this.Footer.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.Footer, "Footer");
        this.Footer.Name = "Footer";
        this.Footer.ClickedYes += new System.EventHandler(this.Footer_ClickedYes);
        this.Footer.ClickedNo += new System.EventHandler(this.Footer_ClickedNo);
        // 
        // tlpMain
        // 
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.lblRückfrage, 0, 0);
        this.tlpMain.Controls.Add(this.gbGrund, 0, 1);
        this.tlpMain.Name = "tlpMain";
        // 
        // lblRückfrage
        // 
        resources.ApplyResources(this.lblRückfrage, "lblRückfrage");
        this.lblRückfrage.Name = "lblRückfrage";
        // 
        // gbGrund
        // 
        this.gbGrund.Controls.Add(this.tbGrund);
        resources.ApplyResources(this.gbGrund, "gbGrund");
        this.gbGrund.Name = "gbGrund";
        this.gbGrund.TabStop = false;
        // 
        // tbGrund
        // 
        resources.ApplyResources(this.tbGrund, "tbGrund");
        this.tbGrund.Name = "tbGrund";
        //
        // VerkaufVorgangLoeschenForm
        //
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Controls.Add(this.Footer);
        this.Controls.Add(this.Header);
        this.Name = "VerkaufVorgangLoeschenForm";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.gbGrund.ResumeLayout(false);
        this.gbGrund.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
