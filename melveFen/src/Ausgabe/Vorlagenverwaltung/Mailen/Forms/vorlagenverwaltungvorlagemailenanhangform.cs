/*
 * Windows Forms dialog for adding a mail attachment: a header and footer frame a table with two
 * radio buttons, one for a file chosen through a file selection control that requires an existing
 * path, and one for output with a drop-down list of child elements. Texts and layout values come
 * from the form's resources through ApplyResources.
 */
using System.ComponentModel;

using privaNix.Dialog;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms;

public class VorlagenverwaltungVorlageMailenAnhangForm : BaseForm
{
    private IContainer components = null;
    private privaNix.cylatroDialogHeader ctrlHeader;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private System.Windows.Forms.TableLayoutPanel tlpDetails;
    private System.Windows.Forms.ComboBox cmbKindElement;
    private System.Windows.Forms.Label lblElement;
    private System.Windows.Forms.RadioButton rbAusgabe;
    private System.Windows.Forms.RadioButton rbDatei;
    private System.Windows.Forms.Label lblDateiname;
    private privaNix.SelectFileControl ctrlDateiname;

    public VorlagenverwaltungVorlageMailenAnhangForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlageMailenAnhangForm));
        this.ctrlHeader = new privaNix.cylatroDialogHeader();
        this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
        this.tlpDetails = new System.Windows.Forms.TableLayoutPanel();
        this.cmbKindElement = new System.Windows.Forms.ComboBox();
        this.lblElement = new System.Windows.Forms.Label();
        this.rbAusgabe = new System.Windows.Forms.RadioButton();
        this.rbDatei = new System.Windows.Forms.RadioButton();
        this.lblDateiname = new System.Windows.Forms.Label();
        this.ctrlDateiname = new privaNix.SelectFileControl();
        this.tlpDetails.SuspendLayout();
        this.SuspendLayout();
        // 
        // ctrlHeader
        // 
        this.ctrlHeader.Description = "Hier können Sie einen E-Mail-Anhang hinzufügen";
        resources.ApplyResources(this.ctrlHeader, "ctrlHeader");
        this.ctrlHeader.HelpText = "Dokumentation";
        this.ctrlHeader.HelpUrl = null;
        this.ctrlHeader.Name = "ctrlHeader";
        // 
        // cylatroDialogFooter1
        // 
        this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
        this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        // 
        // tlpDetails
        // 
        resources.ApplyResources(this.tlpDetails, "tlpDetails");
        this.tlpDetails.Controls.Add(this.cmbKindElement, 2, 3);
        this.tlpDetails.Controls.Add(this.lblElement, 1, 3);
        this.tlpDetails.Controls.Add(this.rbAusgabe, 0, 2);
        this.tlpDetails.Controls.Add(this.rbDatei, 0, 0);
        this.tlpDetails.Controls.Add(this.lblDateiname, 1, 1);
        this.tlpDetails.Controls.Add(this.ctrlDateiname, 2, 1);
        this.tlpDetails.Name = "tlpDetails";
        // 
        // cmbKindElement
        // 
        resources.ApplyResources(this.cmbKindElement, "cmbKindElement");
        this.cmbKindElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbKindElement.FormattingEnabled = true;
        this.cmbKindElement.Name = "cmbKindElement";
        // 
        // lblElement
        // 
        resources.ApplyResources(this.lblElement, "lblElement");
        this.lblElement.Name = "lblElement";
        // 
        // rbAusgabe
        // 
        resources.ApplyResources(this.rbAusgabe, "rbAusgabe");
        this.tlpDetails.SetColumnSpan(this.rbAusgabe, 3);
        this.rbAusgabe.Name = "rbAusgabe";
        this.rbAusgabe.TabStop = true;
        this.rbAusgabe.UseVisualStyleBackColor = true;
        // 
        // rbDatei
        // 
        resources.ApplyResources(this.rbDatei, "rbDatei");
        this.tlpDetails.SetColumnSpan(this.rbDatei, 3);
        this.rbDatei.Name = "rbDatei";
        this.rbDatei.TabStop = true;
        this.rbDatei.UseVisualStyleBackColor = true;
        // 
        // lblDateiname
        // 
        resources.ApplyResources(this.lblDateiname, "lblDateiname");
        this.lblDateiname.Name = "lblDateiname";
        // 
        // ctrlDateiname
        // 
        this.ctrlDateiname.AddExtension = true;
        resources.ApplyResources(this.ctrlDateiname, "ctrlDateiname");
        this.ctrlDateiname.CheckFileExists = true;
        this.ctrlDateiname.CheckPathExists = true;
        this.ctrlDateiname.DefaultExt = global::System.String.Empty;
        this.ctrlDateiname.DereferenceLinks = true;
        this.ctrlDateiname.FileName = global::System.String.Empty;
        this.ctrlDateiname.Filter = global::System.String.Empty;
        this.ctrlDateiname.FilterIndex = 1;
        this.ctrlDateiname.InitialDirectory = @"C:\Users\benutzer\Desktop";
        this.ctrlDateiname.Name = "ctrlDateiname";
        this.ctrlDateiname.ReadOnlyChecked = false;
        this.ctrlDateiname.RestoreDirectory = false;
        this.ctrlDateiname.ShowReadOnly = false;
        this.ctrlDateiname.SupportMultiDottedExtensions = false;
        this.ctrlDateiname.Title = global::System.String.Empty;
        this.ctrlDateiname.ValidateNames = true;
        // 
        // VorlagenverwaltungVorlageMailenAnhangForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpDetails);
        this.Controls.Add(this.cylatroDialogFooter1);
        this.Controls.Add(this.ctrlHeader);
        this.Name = "VorlagenverwaltungVorlageMailenAnhangForm";
        this.tlpDetails.ResumeLayout(false);
        this.tlpDetails.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
