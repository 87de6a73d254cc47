namespace melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class VorlagenverwaltungVorlageZugferdControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlageZugferdControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbEinstellungen = new System.Windows.Forms.GroupBox();
            this.tlpEinstellungen = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDateiname = new System.Windows.Forms.TextBox();
            this.btnDurchsuchen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAktionen = new System.Windows.Forms.ComboBox();
            this.gbVorlage = new System.Windows.Forms.GroupBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpHeader = new System.Windows.Forms.TabPage();
            this.tplHeader = new melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl();
            this.tpBody = new System.Windows.Forms.TabPage();
            this.tplBody = new melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl();
            this.tpFusszeile = new System.Windows.Forms.TabPage();
            this.tplFusszeile = new melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);

            this.tlpMain.SuspendLayout();
            this.gbEinstellungen.SuspendLayout();
            this.tlpEinstellungen.SuspendLayout();
            this.gbVorlage.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpHeader.SuspendLayout();
            this.tpBody.SuspendLayout();
            this.tpFusszeile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbEinstellungen, 0, 0);
            this.tlpMain.Controls.Add(this.gbVorlage, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbEinstellungen
            // 
            resources.ApplyResources(this.gbEinstellungen, "gbEinstellungen");
            this.gbEinstellungen.Controls.Add(this.tlpEinstellungen);
            this.gbEinstellungen.Name = "gbEinstellungen";
            this.gbEinstellungen.TabStop = false;
            // 
            // tlpEinstellungen
            // 
            resources.ApplyResources(this.tlpEinstellungen, "tlpEinstellungen");
            this.tlpEinstellungen.Controls.Add(this.label1, 0, 0);
            this.tlpEinstellungen.Controls.Add(this.tbDateiname, 1, 0);
            this.tlpEinstellungen.Controls.Add(this.btnDurchsuchen, 2, 0);
            this.tlpEinstellungen.Controls.Add(this.label2, 0, 1);
            this.tlpEinstellungen.Controls.Add(this.cmbAktionen, 1, 1);
            this.tlpEinstellungen.Name = "tlpEinstellungen";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbDateiname
            // 
            resources.ApplyResources(this.tbDateiname, "tbDateiname");
            this.tbDateiname.Name = "tbDateiname";
            // 
            // btnDurchsuchen
            // 
            resources.ApplyResources(this.btnDurchsuchen, "btnDurchsuchen");
            this.btnDurchsuchen.Name = "btnDurchsuchen";
            this.btnDurchsuchen.UseVisualStyleBackColor = true;
            this.btnDurchsuchen.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbAktionen
            // 
            this.tlpEinstellungen.SetColumnSpan(this.cmbAktionen, 2);
            resources.ApplyResources(this.cmbAktionen, "cmbAktionen");
            this.cmbAktionen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAktionen.FormattingEnabled = true;
            this.cmbAktionen.Name = "cmbAktionen";
            // 
            // gbVorlage
            // 
            resources.ApplyResources(this.gbVorlage, "gbVorlage");
            this.gbVorlage.Controls.Add(this.tcMain);
            this.gbVorlage.Name = "gbVorlage";
            this.gbVorlage.TabStop = false;
          
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpHeader);
            this.tcMain.Controls.Add(this.tpBody);
            this.tcMain.Controls.Add(this.tpFusszeile);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tpHeader
            // 
            this.tpHeader.Controls.Add(this.tplHeader);
            resources.ApplyResources(this.tpHeader, "tpHeader");
            this.tpHeader.Name = "tpHeader";
            this.tpHeader.UseVisualStyleBackColor = true;
            // 
            // tplHeader
            // 
            resources.ApplyResources(this.tplHeader, "tplHeader");
            this.tplHeader.Datasource = "ICSharpCode.AvalonEdit.TextEditor";
            this.tplHeader.Name = "tplHeader";
            this.tplHeader.RenderData = null;
            this.tplHeader.Value = "ICSharpCode.AvalonEdit.TextEditor";

            // 
            // tpBody
            // 
            this.tpBody.Controls.Add(this.tplBody);
            resources.ApplyResources(this.tpBody, "tpBody");
            this.tpBody.Name = "tpBody";
            this.tpBody.UseVisualStyleBackColor = true;
            // 
            // tplBody
            // 
            resources.ApplyResources(this.tplBody, "tplBody");
            this.tplBody.Datasource = "ICSharpCode.AvalonEdit.TextEditor";
            this.tplBody.Name = "tplBody";
            this.tplBody.RenderData = null;
            this.tplBody.Value = "ICSharpCode.AvalonEdit.TextEditor";

            // 
            // tpFusszeile
            // 
            this.tpFusszeile.Controls.Add(this.tplFusszeile);
            resources.ApplyResources(this.tpFusszeile, "tpFusszeile");
            this.tpFusszeile.Name = "tpFusszeile";
            this.tpFusszeile.UseVisualStyleBackColor = true;
            // 
            // tplFusszeile
            // 
            this.tplFusszeile.Datasource = "ICSharpCode.AvalonEdit.TextEditor";
            resources.ApplyResources(this.tplFusszeile, "tplFusszeile");
            this.tplFusszeile.Name = "tplFusszeile";
            this.tplFusszeile.RenderData = null;
            this.tplFusszeile.Value = "ICSharpCode.AvalonEdit.TextEditor";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // VorlagenverwaltungVorlageZugferdControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "VorlagenverwaltungVorlageZugferdControl";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbEinstellungen.ResumeLayout(false);
            this.gbEinstellungen.PerformLayout();
            this.tlpEinstellungen.ResumeLayout(false);
            this.tlpEinstellungen.PerformLayout();
            this.gbVorlage.ResumeLayout(false);
            
            this.tcMain.ResumeLayout(false);
            this.tpHeader.ResumeLayout(false);
            this.tpHeader.PerformLayout();
            this.tpBody.ResumeLayout(false);
            this.tpBody.PerformLayout();
            this.tpFusszeile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpHeader;
        private System.Windows.Forms.TabPage tpBody;
        private melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl tplBody;
        private melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl tplHeader;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox gbEinstellungen;
        private System.Windows.Forms.TableLayoutPanel tlpEinstellungen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDateiname;
        private System.Windows.Forms.Button btnDurchsuchen;
        private System.Windows.Forms.GroupBox gbVorlage;
        private Label label2;
        private ComboBox cmbAktionen;
        private TabPage tpFusszeile;
        private melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl tplFusszeile;
    }
}
