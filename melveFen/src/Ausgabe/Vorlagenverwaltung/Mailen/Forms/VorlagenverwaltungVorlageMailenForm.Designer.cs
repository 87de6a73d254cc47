using privaNix;
using melveFen.Forms.Templates.TemplateEditor;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Mailen.Forms
{
    partial class VorlagenverwaltungVorlageMailenForm
    {
        private System.ComponentModel.IContainer components = null;
        private cylatroDialogHeader ctrlHeader;
        private cylatroDialogFooter ctrlFooter;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.SplitContainer scAnhaenge;
        private System.Windows.Forms.TableLayoutPanel tlpOptionen;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.GroupBox gbAnhaenge;
        private System.Windows.Forms.GroupBox gbContent;
        private System.Windows.Forms.TabControl tcBody;
        private System.Windows.Forms.TabPage tpBodyPlain;
        private TemplateEditorControl tplBodyPlain;
        private System.Windows.Forms.TabPage tpBodyHtml;
        private TemplateEditorControl tplBodyHtml;
        private System.Windows.Forms.TableLayoutPanel tlpAnhang;
        private System.Windows.Forms.Label lblKopie;
        private System.Windows.Forms.Label lblEmpfaenger;
        private System.Windows.Forms.Label lblAbsender;
        private System.Windows.Forms.Label lblBlindkopie;
        private System.Windows.Forms.Label lblAntwortAn;
        private System.Windows.Forms.GroupBox grbOptions;
        private VorlagenverwaltungVorlageMailenAnhangListControl ctrlAttachment;
        private melveFen.Forms.Templates.TemplateComboBox tcbSubject;
        private melveFen.Forms.Templates.TemplateComboBox tcbAbsender;
        private melveFen.Forms.Templates.TemplateComboBox tcbEmpfaenger;
        private melveFen.Forms.Templates.TemplateComboBox tcbKopie;
        private melveFen.Forms.Templates.TemplateComboBox tcbBlindkopie;
        private melveFen.Forms.Templates.TemplateComboBox tcbAntwortAn;
        private System.Windows.Forms.Label lblSignatur;
        private System.Windows.Forms.ComboBox cmbSignatur;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlageMailenForm));
            VorlagenverwaltungVorlageMailenAnhangListControl.SerializationData serializationData7 = new VorlagenverwaltungVorlageMailenAnhangListControl.SerializationData();
            this.ctrlHeader = new cylatroDialogHeader();
            this.ctrlFooter = new cylatroDialogFooter();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scAnhaenge = new System.Windows.Forms.SplitContainer();
            this.grbOptions = new System.Windows.Forms.GroupBox();
            this.tlpOptionen = new System.Windows.Forms.TableLayoutPanel();
            this.lblBlindkopie = new System.Windows.Forms.Label();
            this.lblAntwortAn = new System.Windows.Forms.Label();
            this.lblKopie = new System.Windows.Forms.Label();
            this.lblEmpfaenger = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblAbsender = new System.Windows.Forms.Label();
            this.tcbSubject = new melveFen.Forms.Templates.TemplateComboBox();
            this.tcbAbsender = new melveFen.Forms.Templates.TemplateComboBox();
            this.tcbEmpfaenger = new melveFen.Forms.Templates.TemplateComboBox();
            this.tcbKopie = new melveFen.Forms.Templates.TemplateComboBox();
            this.tcbBlindkopie = new melveFen.Forms.Templates.TemplateComboBox();
            this.tcbAntwortAn = new melveFen.Forms.Templates.TemplateComboBox();
            this.lblSignatur = new System.Windows.Forms.Label();
            this.cmbSignatur = new System.Windows.Forms.ComboBox();
            this.gbAnhaenge = new System.Windows.Forms.GroupBox();
            this.tlpAnhang = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlAttachment = new VorlagenverwaltungVorlageMailenAnhangListControl();
            this.gbContent = new System.Windows.Forms.GroupBox();
            this.tcBody = new System.Windows.Forms.TabControl();
            this.tpBodyPlain = new System.Windows.Forms.TabPage();
            this.tplBodyPlain = new melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl();
            this.tpBodyHtml = new System.Windows.Forms.TabPage();
            this.tplBodyHtml = new melveFen.Forms.Templates.TemplateEditor.TemplateEditorControl();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scAnhaenge)).BeginInit();
            this.scAnhaenge.Panel1.SuspendLayout();
            this.scAnhaenge.Panel2.SuspendLayout();
            this.scAnhaenge.SuspendLayout();
            this.grbOptions.SuspendLayout();
            this.tlpOptionen.SuspendLayout();
            this.gbAnhaenge.SuspendLayout();
            this.tlpAnhang.SuspendLayout();
            this.gbContent.SuspendLayout();
            this.tcBody.SuspendLayout();
            this.tpBodyPlain.SuspendLayout();
            this.tpBodyHtml.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlHeader
            // 
            this.ctrlHeader.Description = "Hier können Sie die E-Mail-Vorlage bearbeiten";
            this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeader.HelpText = "Dokumentation";
            this.ctrlHeader.HelpUrl = null;
            this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlHeader.Name = "ctrlHeader";
            this.ctrlHeader.Size = new System.Drawing.Size(1084, 50);
            this.ctrlHeader.TabIndex = 0;
            this.ctrlHeader.Text = "E-Mail-Vorlage bearbeiten";
            // 
            // ctrlFooter
            // 
            this.ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlFooter.Location = new System.Drawing.Point(0, 709);
            this.ctrlFooter.Name = "ctrlFooter";
            this.ctrlFooter.Size = new System.Drawing.Size(1084, 42);
            this.ctrlFooter.TabIndex = 1;
            this.ctrlFooter.Text = "cylatroDialogFooter1";
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 50);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scAnhaenge);
            this.scMain.Panel1MinSize = 220;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.gbContent);
            this.scMain.Size = new System.Drawing.Size(1084, 659);
            this.scMain.SplitterDistance = 220;
            this.scMain.TabIndex = 2;
            this.scMain.Tag = "";
            // 
            // scAnhaenge
            // 
            this.scAnhaenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scAnhaenge.Location = new System.Drawing.Point(0, 0);
            this.scAnhaenge.Name = "scAnhaenge";
            // 
            // scAnhaenge.Panel1
            // 
            this.scAnhaenge.Panel1.Controls.Add(this.grbOptions);
            // 
            // scAnhaenge.Panel2
            // 
            this.scAnhaenge.Panel2.Controls.Add(this.gbAnhaenge);
            this.scAnhaenge.Panel2MinSize = 350;
            this.scAnhaenge.Size = new System.Drawing.Size(1084, 220);
            this.scAnhaenge.SplitterDistance = 729;
            this.scAnhaenge.TabIndex = 6;
            // 
            // grbOptions
            // 
            this.grbOptions.AutoSize = true;
            this.grbOptions.Controls.Add(this.tlpOptionen);
            this.grbOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbOptions.Location = new System.Drawing.Point(0, 0);
            this.grbOptions.Name = "grbOptions";
            this.grbOptions.Size = new System.Drawing.Size(729, 220);
            this.grbOptions.TabIndex = 12;
            this.grbOptions.TabStop = false;
            this.grbOptions.Text = "Optionen";
            // 
            // tlpOptionen
            // 
            this.tlpOptionen.AutoSize = true;
            this.tlpOptionen.ColumnCount = 2;
            this.tlpOptionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpOptionen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptionen.Controls.Add(this.lblBlindkopie, 0, 4);
            this.tlpOptionen.Controls.Add(this.lblAntwortAn, 0, 5);
            this.tlpOptionen.Controls.Add(this.lblKopie, 0, 3);
            this.tlpOptionen.Controls.Add(this.lblEmpfaenger, 0, 2);
            this.tlpOptionen.Controls.Add(this.lblSubject, 0, 0);
            this.tlpOptionen.Controls.Add(this.lblAbsender, 0, 1);
            this.tlpOptionen.Controls.Add(this.tcbSubject, 1, 0);
            this.tlpOptionen.Controls.Add(this.tcbAbsender, 1, 1);
            this.tlpOptionen.Controls.Add(this.tcbEmpfaenger, 1, 2);
            this.tlpOptionen.Controls.Add(this.tcbKopie, 1, 3);
            this.tlpOptionen.Controls.Add(this.tcbBlindkopie, 1, 4);
            this.tlpOptionen.Controls.Add(this.tcbAntwortAn, 1, 5);
            this.tlpOptionen.Controls.Add(this.lblSignatur, 0, 6);
            this.tlpOptionen.Controls.Add(this.cmbSignatur, 1, 6);
            this.tlpOptionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOptionen.Location = new System.Drawing.Point(3, 16);
            this.tlpOptionen.Name = "tlpOptionen";
            this.tlpOptionen.RowCount = 8;
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpOptionen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOptionen.Size = new System.Drawing.Size(723, 201);
            this.tlpOptionen.TabIndex = 5;
            // 
            // lblBlindkopie
            // 
            this.lblBlindkopie.AutoSize = true;
            this.lblBlindkopie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBlindkopie.Location = new System.Drawing.Point(3, 108);
            this.lblBlindkopie.Name = "lblBlindkopie";
            this.lblBlindkopie.Size = new System.Drawing.Size(61, 27);
            this.lblBlindkopie.TabIndex = 6;
            this.lblBlindkopie.Text = "Blindkopie:";
            this.lblBlindkopie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAntwortAn
            // 
            this.lblAntwortAn.AutoSize = true;
            this.lblAntwortAn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAntwortAn.Location = new System.Drawing.Point(3, 135);
            this.lblAntwortAn.Name = "lblAntwortAn";
            this.lblAntwortAn.Size = new System.Drawing.Size(61, 27);
            this.lblAntwortAn.TabIndex = 5;
            this.lblAntwortAn.Text = "Antwort an:";
            this.lblAntwortAn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKopie
            // 
            this.lblKopie.AutoSize = true;
            this.lblKopie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKopie.Location = new System.Drawing.Point(3, 81);
            this.lblKopie.Name = "lblKopie";
            this.lblKopie.Size = new System.Drawing.Size(61, 27);
            this.lblKopie.TabIndex = 4;
            this.lblKopie.Text = "Kopie:";
            this.lblKopie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmpfaenger
            // 
            this.lblEmpfaenger.AutoSize = true;
            this.lblEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmpfaenger.Location = new System.Drawing.Point(3, 54);
            this.lblEmpfaenger.Name = "lblEmpfaenger";
            this.lblEmpfaenger.Size = new System.Drawing.Size(61, 27);
            this.lblEmpfaenger.TabIndex = 3;
            this.lblEmpfaenger.Text = "Empfänger:";
            this.lblEmpfaenger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubject.Location = new System.Drawing.Point(3, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(61, 27);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "&Betreff:";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAbsender
            // 
            this.lblAbsender.AutoSize = true;
            this.lblAbsender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbsender.Location = new System.Drawing.Point(3, 27);
            this.lblAbsender.Name = "lblAbsender";
            this.lblAbsender.Size = new System.Drawing.Size(61, 27);
            this.lblAbsender.TabIndex = 2;
            this.lblAbsender.Text = "Absender:";
            this.lblAbsender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tcbSubject
            // 
            this.tcbSubject.AutoSize = true;
            this.tcbSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcbSubject.Location = new System.Drawing.Point(69, 2);
            this.tcbSubject.Margin = new System.Windows.Forms.Padding(2);
            this.tcbSubject.Name = "tcbSubject";
            this.tcbSubject.RenderData = null;
            this.tcbSubject.Renderer = null;
            this.tcbSubject.Size = new System.Drawing.Size(652, 23);
            this.tcbSubject.TabIndex = 12;
            // 
            // tcbAbsender
            // 
            this.tcbAbsender.AutoSize = true;
            this.tcbAbsender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcbAbsender.Location = new System.Drawing.Point(69, 29);
            this.tcbAbsender.Margin = new System.Windows.Forms.Padding(2);
            this.tcbAbsender.Name = "tcbAbsender";
            this.tcbAbsender.RenderData = null;
            this.tcbAbsender.Renderer = null;
            this.tcbAbsender.Size = new System.Drawing.Size(652, 23);
            this.tcbAbsender.TabIndex = 13;
            // 
            // tcbEmpfaenger
            // 
            this.tcbEmpfaenger.AutoSize = true;
            this.tcbEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcbEmpfaenger.Location = new System.Drawing.Point(69, 56);
            this.tcbEmpfaenger.Margin = new System.Windows.Forms.Padding(2);
            this.tcbEmpfaenger.Name = "tcbEmpfaenger";
            this.tcbEmpfaenger.RenderData = null;
            this.tcbEmpfaenger.Renderer = null;
            this.tcbEmpfaenger.Size = new System.Drawing.Size(652, 23);
            this.tcbEmpfaenger.TabIndex = 14;
            // 
            // tcbKopie
            // 
            this.tcbKopie.AutoSize = true;
            this.tcbKopie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcbKopie.Location = new System.Drawing.Point(69, 83);
            this.tcbKopie.Margin = new System.Windows.Forms.Padding(2);
            this.tcbKopie.Name = "tcbKopie";
            this.tcbKopie.RenderData = null;
            this.tcbKopie.Renderer = null;
            this.tcbKopie.Size = new System.Drawing.Size(652, 23);
            this.tcbKopie.TabIndex = 15;
            // 
            // tcbBlindkopie
            // 
            this.tcbBlindkopie.AutoSize = true;
            this.tcbBlindkopie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcbBlindkopie.Location = new System.Drawing.Point(69, 110);
            this.tcbBlindkopie.Margin = new System.Windows.Forms.Padding(2);
            this.tcbBlindkopie.Name = "tcbBlindkopie";
            this.tcbBlindkopie.RenderData = null;
            this.tcbBlindkopie.Renderer = null;
            this.tcbBlindkopie.Size = new System.Drawing.Size(652, 23);
            this.tcbBlindkopie.TabIndex = 16;
            // 
            // tcbAntwortAn
            // 
            this.tcbAntwortAn.AutoSize = true;
            this.tcbAntwortAn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcbAntwortAn.Location = new System.Drawing.Point(69, 137);
            this.tcbAntwortAn.Margin = new System.Windows.Forms.Padding(2);
            this.tcbAntwortAn.Name = "tcbAntwortAn";
            this.tcbAntwortAn.RenderData = null;
            this.tcbAntwortAn.Renderer = null;
            this.tcbAntwortAn.Size = new System.Drawing.Size(652, 23);
            this.tcbAntwortAn.TabIndex = 17;
            // 
            // lblSignatur
            // 
            this.lblSignatur.AutoSize = true;
            this.lblSignatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSignatur.Location = new System.Drawing.Point(3, 162);
            this.lblSignatur.Name = "lblSignatur";
            this.lblSignatur.Size = new System.Drawing.Size(61, 27);
            this.lblSignatur.TabIndex = 18;
            this.lblSignatur.Text = "Signatur:";
            this.lblSignatur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSignatur
            // 
            this.cmbSignatur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSignatur.FormattingEnabled = true;
            this.cmbSignatur.Location = new System.Drawing.Point(70, 165);
            this.cmbSignatur.Name = "cmbSignatur";
            this.cmbSignatur.Size = new System.Drawing.Size(650, 21);
            this.cmbSignatur.TabIndex = 19;
            // 
            // gbAnhaenge
            // 
            this.gbAnhaenge.AutoSize = true;
            this.gbAnhaenge.Controls.Add(this.tlpAnhang);
            this.gbAnhaenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAnhaenge.Location = new System.Drawing.Point(0, 0);
            this.gbAnhaenge.Name = "gbAnhaenge";
            this.gbAnhaenge.Size = new System.Drawing.Size(351, 220);
            this.gbAnhaenge.TabIndex = 0;
            this.gbAnhaenge.TabStop = false;
            this.gbAnhaenge.Text = "Anhänge";
            // 
            // tlpAnhang
            // 
            this.tlpAnhang.AutoSize = true;
            this.tlpAnhang.ColumnCount = 2;
            this.tlpAnhang.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAnhang.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAnhang.Controls.Add(this.ctrlAttachment, 0, 0);
            this.tlpAnhang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAnhang.Location = new System.Drawing.Point(3, 16);
            this.tlpAnhang.Name = "tlpAnhang";
            this.tlpAnhang.RowCount = 2;
            this.tlpAnhang.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAnhang.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAnhang.Size = new System.Drawing.Size(345, 201);
            this.tlpAnhang.TabIndex = 1;
            // 
            // ctrlAttachment
            // 
            this.ctrlAttachment.AutoSize = true;
            serializationData7.LastPath = "C:\\Users\\jdoe\\Desktop";
            this.ctrlAttachment.Data = serializationData7;
            this.ctrlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlAttachment.Location = new System.Drawing.Point(4, 4);
            this.ctrlAttachment.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlAttachment.Name = "ctrlAttachment";
            this.ctrlAttachment.Size = new System.Drawing.Size(337, 193);
            this.ctrlAttachment.TabIndex = 11;
            // 
            // gbContent
            // 
            this.gbContent.Controls.Add(this.tcBody);
            this.gbContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbContent.Location = new System.Drawing.Point(0, 0);
            this.gbContent.Name = "gbContent";
            this.gbContent.Size = new System.Drawing.Size(1084, 435);
            this.gbContent.TabIndex = 7;
            this.gbContent.TabStop = false;
            this.gbContent.Text = "Nachrichtentext";
            // 
            // tcBody
            // 
            this.tcBody.Controls.Add(this.tpBodyPlain);
            this.tcBody.Controls.Add(this.tpBodyHtml);
            this.tcBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBody.HotTrack = true;
            this.tcBody.Location = new System.Drawing.Point(3, 16);
            this.tcBody.Name = "tcBody";
            this.tcBody.SelectedIndex = 0;
            this.tcBody.Size = new System.Drawing.Size(1078, 416);
            this.tcBody.TabIndex = 0;
            // 
            // tpBodyPlain
            // 
            this.tpBodyPlain.Controls.Add(this.tplBodyPlain);
            this.tpBodyPlain.Location = new System.Drawing.Point(4, 22);
            this.tpBodyPlain.Name = "tpBodyPlain";
            this.tpBodyPlain.Padding = new System.Windows.Forms.Padding(3);
            this.tpBodyPlain.Size = new System.Drawing.Size(1070, 390);
            this.tpBodyPlain.TabIndex = 0;
            this.tpBodyPlain.Text = "Textformat";
            this.tpBodyPlain.UseVisualStyleBackColor = true;
            // 
            // tplBodyPlain
            // 
            this.tplBodyPlain.Datasource = "ICSharpCode.AvalonEdit.TextEditor";
            this.tplBodyPlain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplBodyPlain.Location = new System.Drawing.Point(3, 3);
            this.tplBodyPlain.Margin = new System.Windows.Forms.Padding(4);
            this.tplBodyPlain.Name = "tplBodyPlain";
            this.tplBodyPlain.Size = new System.Drawing.Size(1064, 384);
            this.tplBodyPlain.TabIndex = 1;
            this.tplBodyPlain.Value = "ICSharpCode.AvalonEdit.TextEditor";
            // 
            // tpBodyHtml
            // 
            this.tpBodyHtml.Controls.Add(this.tplBodyHtml);
            this.tpBodyHtml.Location = new System.Drawing.Point(4, 22);
            this.tpBodyHtml.Name = "tpBodyHtml";
            this.tpBodyHtml.Padding = new System.Windows.Forms.Padding(3);
            this.tpBodyHtml.Size = new System.Drawing.Size(1070, 390);
            this.tpBodyHtml.TabIndex = 1;
            this.tpBodyHtml.Text = "HTML-Format";
            this.tpBodyHtml.UseVisualStyleBackColor = true;
            // 
            // tplBodyHtml
            // 
            this.tplBodyHtml.Datasource = "ICSharpCode.AvalonEdit.TextEditor";
            this.tplBodyHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplBodyHtml.Location = new System.Drawing.Point(3, 3);
            this.tplBodyHtml.Margin = new System.Windows.Forms.Padding(4);
            this.tplBodyHtml.Name = "tplBodyHtml";
            this.tplBodyHtml.Size = new System.Drawing.Size(1064, 384);
            this.tplBodyHtml.TabIndex = 1;
            this.tplBodyHtml.Value = "ICSharpCode.AvalonEdit.TextEditor";
            // 
            // VorlagenverwaltungVorlageMailenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 751);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.ctrlFooter);
            this.Controls.Add(this.ctrlHeader);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1100,788);
            this.Name = "VorlagenverwaltungVorlageMailenForm";
            this.Text = "E-Mail Vorlage";
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.scAnhaenge.Panel1.ResumeLayout(false);
            this.scAnhaenge.Panel1.PerformLayout();
            this.scAnhaenge.Panel2.ResumeLayout(false);
            this.scAnhaenge.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scAnhaenge)).EndInit();
            this.scAnhaenge.ResumeLayout(false);
            this.grbOptions.ResumeLayout(false);
            this.grbOptions.PerformLayout();
            this.tlpOptionen.ResumeLayout(false);
            this.tlpOptionen.PerformLayout();
            this.gbAnhaenge.ResumeLayout(false);
            this.gbAnhaenge.PerformLayout();
            this.tlpAnhang.ResumeLayout(false);
            this.tlpAnhang.PerformLayout();
            this.gbContent.ResumeLayout(false);
            this.tcBody.ResumeLayout(false);
            this.tpBodyPlain.ResumeLayout(false);
            this.tpBodyHtml.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
