namespace melveFen.Forms.Versand.SendungsdatenImport
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using privaNix;

    public partial class SendungsdatenImportManuell
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Conditional("DEBUG")]
        public static void Test()
        {
            using (var frm = new SendungsdatenImportManuell())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Der Name der CSV Datei
        /// </summary>
        private string _importeDatei;
        private global::System.ComponentModel.IContainer components;
        private cylatroDialogHeader cylatroDialogHeader;
        private cylatroDialogFooter cylatroDialogFooter;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxFile;
        private TableLayoutPanel tableLayoutPanelFile;
        private Label label1;
        private TextBox TbFile;
        private Button BtnFile;
        private Label label4;
        private ComboBox ImportVorlagenComboBox;
        private OpenFileDialog openFileDialog1;
        private ErrorProvider errorProvider1;
        private GroupBox groupBoxPreview;
        private TableLayoutPanel tableLayoutPanel2;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;

        /// <summary>
        /// Stellt den CSV Dateinamen zur Verfügung
        /// </summary>
        private string ImporteDatei
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._importeDatei;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetTbFileText(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SendungsdatenImportManuell));
            this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxFile = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelFile = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.TbFile = new System.Windows.Forms.TextBox();
            this.BtnFile = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.ImportVorlagenComboBox = new System.Windows.Forms.ComboBox();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxFile.SuspendLayout();
            this.tableLayoutPanelFile.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader
            // 
            this.cylatroDialogHeader.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader.Description = "Bitte wählen Sie die CSV-Datei mit den Sendungsdaten.";
            this.cylatroDialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader.HelpImage = null;
            this.cylatroDialogHeader.HelpText = "";
            this.cylatroDialogHeader.HelpUrl = "";
            this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader.Name = "cylatroDialogHeader";
            this.cylatroDialogHeader.Size = new System.Drawing.Size(882, 50);
            this.cylatroDialogHeader.TabIndex = 0;
            this.cylatroDialogHeader.Text = "Sendungsdaten manuell importieren";
            this.cylatroDialogHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader.TextImage")));
            this.cylatroDialogHeader.TextResourceName = "";
            // 
            // cylatroDialogFooter
            // 
            this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter.Buttons"))));
            this.cylatroDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter.Buttons1"))));
            this.cylatroDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter.Buttons2"))));
            this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 552);
            this.cylatroDialogFooter.Name = "cylatroDialogFooter";
            this.cylatroDialogFooter.Size = new System.Drawing.Size(882, 42);
            this.cylatroDialogFooter.TabIndex = 1;
            this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter.ClickedCustom1 += new System.EventHandler(this.cylatroDialog_Shown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxPreview, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(882, 502);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.AutoSize = true;
            this.groupBoxFile.Controls.Add(this.tableLayoutPanelFile);
            this.groupBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFile.Location = new System.Drawing.Point(3, 3);
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.Size = new System.Drawing.Size(876, 77);
            this.groupBoxFile.TabIndex = 0;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = "Datei";
            // 
            // tableLayoutPanelFile
            // 
            this.tableLayoutPanelFile.AutoSize = true;
            this.tableLayoutPanelFile.ColumnCount = 3;
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFile.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelFile.Controls.Add(this.TbFile, 1, 0);
            this.tableLayoutPanelFile.Controls.Add(this.BtnFile, 2, 0);
            this.tableLayoutPanelFile.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanelFile.Controls.Add(this.ImportVorlagenComboBox, 1, 1);
            this.tableLayoutPanelFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFile.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelFile.Name = "tableLayoutPanelFile";
            this.tableLayoutPanelFile.RowCount = 2;
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFile.Size = new System.Drawing.Size(870, 58);
            this.tableLayoutPanelFile.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "CSV-Datei:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TbFile
            // 
            this.TbFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.TbFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.TbFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider1.SetIconPadding(this.TbFile, -25);
            this.TbFile.Location = new System.Drawing.Point(70, 3);
            this.TbFile.Name = "TbFile";
            this.TbFile.Size = new System.Drawing.Size(710, 20);
            this.TbFile.TabIndex = 1;
            this.TbFile.Validating += new System.ComponentModel.CancelEventHandler(this.TbFile_Validating);
            // 
            // BtnFile
            // 
            this.BtnFile.AutoSize = true;
            this.BtnFile.Location = new System.Drawing.Point(786, 3);
            this.BtnFile.Name = "BtnFile";
            this.BtnFile.Size = new System.Drawing.Size(81, 23);
            this.BtnFile.TabIndex = 2;
            this.BtnFile.Text = "Durchsuchen";
            this.BtnFile.UseVisualStyleBackColor = true;
            this.BtnFile.Click += new System.EventHandler(this.BtnFile_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 29);
            this.label4.TabIndex = 3;
            this.label4.Text = "Vorlage:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ImportVorlagenComboBox
            // 
            this.tableLayoutPanelFile.SetColumnSpan(this.ImportVorlagenComboBox, 2);
            this.ImportVorlagenComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportVorlagenComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ImportVorlagenComboBox.FormattingEnabled = true;
            this.ImportVorlagenComboBox.Location = new System.Drawing.Point(70, 32);
            this.ImportVorlagenComboBox.Name = "ImportVorlagenComboBox";
            this.ImportVorlagenComboBox.Size = new System.Drawing.Size(797, 21);
            this.ImportVorlagenComboBox.TabIndex = 4;
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.AutoSize = true;
            this.groupBoxPreview.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPreview.Location = new System.Drawing.Point(3, 86);
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.Size = new System.Drawing.Size(876, 413);
            this.groupBoxPreview.TabIndex = 1;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = "Vorschau (Leere Werten bedeuten \"nicht importieren\")";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.cylatroListViewEx1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(870, 394);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = true;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = "http://wiki.example:8080/display/KB/Tabelle/";
            this.cylatroListViewEx1.HelpURLMulti = null;
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = null;
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Location = new System.Drawing.Point(3, 3);
            this.cylatroListViewEx1.Name = "cylatroListViewEx1";
            this.cylatroListViewEx1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx1.NotEditableRows")));
            this.cylatroListViewEx1.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.OptSQL")));
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new System.Drawing.Size(864, 388);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.SQLOverFill")));
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.TabIndex = 0;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Comma Seperated Values (*.csv)|*.csv";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // SendungsdatenImportManuell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 594);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter);
            this.Controls.Add(this.cylatroDialogHeader);
            this.Name = "SendungsdatenImportManuell";
            this.Text = "Manuelles Sendungsdatenimportformular";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.tableLayoutPanelFile.ResumeLayout(false);
            this.tableLayoutPanelFile.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupBoxPreview.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
