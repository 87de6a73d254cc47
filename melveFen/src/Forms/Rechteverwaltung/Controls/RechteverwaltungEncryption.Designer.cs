namespace melveFen.Forms.Rechteverwaltung.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYLATRO.Common.Forms.ListView;

    using CYLATRO.Wawi.Contracts;

    using melveFen.Forms.Rechteverwaltung.Resources;
    using melveFen.Forms.Rechteverwaltung.ViewModel;

    using talteNor.Actions;

    [ToolboxItem(false)]
    public class RechteverwaltungEncryption : privaNix.cylatroUserControl, ILocalizable
    {
        private readonly TypedDataListView<BenutzerViewModel> _lvBenutzer;
        private readonly TypedDataListView<BerechtigungenViewModel> _lvBerechtigungen;
        private readonly ElementAction<IList<BerechtigungenViewModel>> _actionBerechtigungEntfernen 
            = ActionFactory.ForAtLeastOneArgument<BerechtigungenViewModel>();
        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private DataListView dlvBerechtigungen;
        private FlowLayoutPanel flpButtons;
        private Button btnBerechtigungEntfernen;
        private DataListView dlvBenutzer;
        private ContextMenuStrip cmsBerechtigungen;
        private ToolStripMenuItem tsmiBerechtigungEntfernen;
        private ErrorProvider errorProvider1;

        public RechteverwaltungEncryption()
        {
            this.InitializeComponent();

            _lvBerechtigungen = new TypedDataListView<BerechtigungenViewModel>(dlvBerechtigungen);
            _lvBenutzer = new TypedDataListView<BenutzerViewModel>(dlvBenutzer);


            this.InitializeElementAction();

            this.dlvBenutzer.SelectionChanged += DataListViewOnSelectionChanged;
            this.dlvBenutzer.AutoSelectFirstItem = false;
            this.dlvBenutzer.EmptyListMessage = RechteverwaltungResources.Encryption_ListView_Benutzer_EmptyMessage;
            InitializeLocalizations();
        }

        public IElementAction<IList<BerechtigungenViewModel>> ActionBerechtigungEntfernen => _actionBerechtigungEntfernen;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<BenutzerViewModel> DatasourceBenutzer
        {
            get => _lvBenutzer.DataSource;
            set => _lvBenutzer.DataSource = value;
        }
        private BenutzerViewModel SelectedItemBenutzer
        {
            get => _lvBenutzer.SelectedItem;
        }

        private IEnumerable<BerechtigungenViewModel> DatasourceBerechtigungen
        {
            set => _lvBerechtigungen.DataSource = value;
        }

        public void InitializeLocalizations()
        {
            this.dlvBerechtigungen.EmptyListMessage = RechteverwaltungResources.Encryption_ListView_Berechtigungen_EmptyMessage; 
            this.tsmiBerechtigungEntfernen.Text = RechteverwaltungResources.Encryption_Button_Berechtigung_Entziehen; 
            this.btnBerechtigungEntfernen.Text = RechteverwaltungResources.Encryption_Button_Berechtigung_Entziehen;
            this.dlvBenutzer.EmptyListMessage = RechteverwaltungResources.Encryption_ListView_Benutzer_EmptyMessage; 
        }

        private void InitializeElementAction()
        {
            this._actionBerechtigungEntfernen.Element = (IList<BerechtigungenViewModel>)_lvBerechtigungen.SelectedItems;

            this._actionBerechtigungEntfernen.Bind(this.tsmiBerechtigungEntfernen, this.btnBerechtigungEntfernen);
        }

        private void DataListViewOnSelectionChanged(object sender, EventArgs e)
        {
            DatasourceBerechtigungen = SelectedItemBenutzer != null
                ? SelectedItemBenutzer.Berechtigungen
                : null;
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new TableLayoutPanel();
            this.dlvBerechtigungen = new DataListView();
            this.cmsBerechtigungen = new ContextMenuStrip(this.components);
            this.tsmiBerechtigungEntfernen = new ToolStripMenuItem();
            this.flpButtons = new FlowLayoutPanel();
            this.btnBerechtigungEntfernen = new Button();
            this.dlvBenutzer = new DataListView();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tlpMain.SuspendLayout();
            this.cmsBerechtigungen.SuspendLayout();
            this.flpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.dlvBerechtigungen, 1, 0);
            this.tlpMain.Controls.Add(this.flpButtons, 0, 1);
            this.tlpMain.Controls.Add(this.dlvBenutzer, 0, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(554, 428);
            this.tlpMain.TabIndex = 0;
            // 
            // dlvBerechtigungen
            // 
            this.dlvBerechtigungen.AllowRearrangingDragAndDrop = false;
            this.dlvBerechtigungen.AutoSelectAddedItem = true;
            this.dlvBerechtigungen.AutoSelectFirstItem = true;
            this.dlvBerechtigungen.AutoSelectNextItemAfterRemoval = true;
            this.dlvBerechtigungen.AutoSize = true;
            this.dlvBerechtigungen.CheckBoxes = false;
            this.dlvBerechtigungen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.dlvBerechtigungen.ContextMenuStrip = this.cmsBerechtigungen;
            this.dlvBerechtigungen.DataMember = string.Empty;
            this.dlvBerechtigungen.DataSource = null;
            this.dlvBerechtigungen.Dock = DockStyle.Fill;
            this.dlvBerechtigungen.EditCommand = null;
            this.dlvBerechtigungen.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvBerechtigungen.Filter = null;
            this.dlvBerechtigungen.InfoText = null;
            this.dlvBerechtigungen.IsLoading = false;
            this.dlvBerechtigungen.Location = new System.Drawing.Point(280, 3);
            this.dlvBerechtigungen.MultiSelect = true;
            this.dlvBerechtigungen.Name = "dlvBerechtigungen";
            this.dlvBerechtigungen.RemoveCommand = null;
            this.dlvBerechtigungen.SelectedItem = null;
            this.dlvBerechtigungen.Size = new System.Drawing.Size(271, 387);
            this.dlvBerechtigungen.TabIndex = 2;
            this.cmsBerechtigungen.Items.AddRange(new ToolStripItem[] {
            this.tsmiBerechtigungEntfernen});
            this.cmsBerechtigungen.Name = "cmsBerechtigungen";
            this.cmsBerechtigungen.Size = new System.Drawing.Size(200, 48);
            this.tsmiBerechtigungEntfernen.Name = "tsmiBerechtigungEntfernen";
            this.tsmiBerechtigungEntfernen.Size = new System.Drawing.Size(199, 22);
            this.tsmiBerechtigungEntfernen.Text = "Berechtigung entziehen";
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.flpButtons, 2);
            this.flpButtons.Controls.Add(this.btnBerechtigungEntfernen);
            this.flpButtons.Dock = DockStyle.Fill;
            this.flpButtons.Location = new System.Drawing.Point(0, 396);
            this.flpButtons.Margin = new Padding(0, 3, 0, 3);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(554, 29);
            this.flpButtons.TabIndex = 0;
            // 
            // btnBerechtigungEntfernen
            // 
            this.btnBerechtigungEntfernen.Location = new System.Drawing.Point(3, 3);
            this.btnBerechtigungEntfernen.Name = "btnBerechtigungEntfernen";
            this.btnBerechtigungEntfernen.Size = new System.Drawing.Size(133, 23);
            this.btnBerechtigungEntfernen.TabIndex = 0;
            this.btnBerechtigungEntfernen.Text = "Berechtigung entziehen";
            this.btnBerechtigungEntfernen.UseVisualStyleBackColor = true;
            // 
            // dlvBenutzer
            // 
            this.dlvBenutzer.AllowRearrangingDragAndDrop = false;
            this.dlvBenutzer.AutoSelectAddedItem = true;
            this.dlvBenutzer.AutoSelectFirstItem = true;
            this.dlvBenutzer.AutoSelectNextItemAfterRemoval = true;
            this.dlvBenutzer.AutoSize = true;
            this.dlvBenutzer.CheckBoxes = false;
            this.dlvBenutzer.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.dlvBenutzer.DataMember = string.Empty;
            this.dlvBenutzer.DataSource = null;
            this.dlvBenutzer.Dock = DockStyle.Fill;
            this.dlvBenutzer.EditCommand = null;
            this.dlvBenutzer.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvBenutzer.Filter = null;
            this.dlvBenutzer.InfoText = null;
            this.dlvBenutzer.IsLoading = false;
            this.dlvBenutzer.Location = new System.Drawing.Point(3, 3);
            this.dlvBenutzer.MultiSelect = true;
            this.dlvBenutzer.Name = "dlvBenutzer";
            this.dlvBenutzer.RemoveCommand = null;
            this.dlvBenutzer.SelectedItem = null;
            this.dlvBenutzer.Size = new System.Drawing.Size(271, 387);
            this.dlvBenutzer.TabIndex = 1;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // RechteverwaltungEncryption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "RechteverwaltungEncryption";
            this.Size = new System.Drawing.Size(554, 428);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.cmsBerechtigungen.ResumeLayout(false);
            this.flpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
