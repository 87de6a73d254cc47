namespace melveFen.Forms.Umlagerung
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using privaNix;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Wawi.Contracts;
    using talteNor.Actions;
    using melveFen.Forms.Umlagerung.Model;

    internal class UmlagerungFBA_SKUAuswahl : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        private readonly TypedDataListView<UmlagerungFBA_SKUAuswahlModel> typedDataListView;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private privaNix.cylatroDialogHeader pnlHeader;
        private CYLATRO.Common.Forms.ListView.DataListView lvAmazonSKU;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        internal readonly cylatroAction<string> ActionUmlagerungFBA_SKUAuswahl_OKClick = cylatroActionFactory.ForAnyArguments<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="UmlagerungFBA_SKUAuswahl" /> class.
        /// </summary>
        public UmlagerungFBA_SKUAuswahl()
        {
            this.InitializeComponent();
            this.InitializeFooterButtons();

            typedDataListView = new TypedDataListView<UmlagerungFBA_SKUAuswahlModel>(lvAmazonSKU);
            lvAmazonSKU.SelectionChanged += this.lvAmazonSKU_SelectionChanged;

            this.cylatroDialogFooter1.getButton(cylatroFooterType.Save).DialogResult = DialogResult.OK;
            this.cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;

            this.InitializeLocalizations();
        }

        /// <summary>
        /// Gets or sets the <see cref="List{UmlagerungFBA_SKUAuswahlModel}" /> to show.
        /// </summary>
        /// <value>The <see cref="List{UmlagerungFBA_SKUAuswahlModel}" />.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<UmlagerungFBA_SKUAuswahlModel> DataSource
        {
            get => (List<UmlagerungFBA_SKUAuswahlModel>)(object)this.typedDataListView.DataSource;
            set => this.typedDataListView.DataSource = value;
        }

        internal UmlagerungFBA_SKUAuswahlModel SelectedItem { get; private set; }

        #region Event-Handling

        public void lvAmazonSKU_SelectionChanged(object sender, EventArgs args)
        {
            this.SelectedItem = (UmlagerungFBA_SKUAuswahlModel) typedDataListView.SelectedItem;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Methode zum Initialisieren der Footer-Button-Texte
        /// </summary>
        public void InitializeLocalizations()
        {
            this.cylatroDialogFooter1.getButton(cylatroFooterType.Save).Text = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeLocalizations_OkButton_Text_OK;
            this.cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeLocalizations_CancelButton_Text_Abbrechen;
        }

        /// <summary>
        /// Methode zum Initialisieren der Buttons.
        /// </summary>
        private void InitializeFooterButtons()
        {
            this.cylatroDialogFooter1.Buttons.Clear();
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="System.Windows.Forms.Control" />
        /// and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true" /> to release both managed and unmanaged resources;
        /// <see langword="false" /> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer
        /// might not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(melveFen.Forms.Umlagerung.UmlagerungFBA_SKUAuswahl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeader = new privaNix.cylatroDialogHeader();
            this.lvAmazonSKU = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // 
            // UmlagerungFBA_SKUAuswahl
            // 
            this.Text = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeComponent_CYLATRO_Wawi__Umlagerung;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvAmazonSKU, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cylatroDialogFooter1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(682, 453);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeComponent_pnlHeader_Description;
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.HelpText = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeComponent_pnlHeader_HelpText;
            this.pnlHeader.HelpUrl = string.Empty;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(682, 62);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.Text = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeComponent_pnlHeader_Text;
            // 
            // lvAmazonSKU
            // 
            this.lvAmazonSKU.AllowRearrangingDragAndDrop = false;
            this.lvAmazonSKU.AutoSelectAddedItem = true;
            this.lvAmazonSKU.AutoSelectFirstItem = false;
            this.lvAmazonSKU.AutoSelectNextItemAfterRemoval = true;
            this.lvAmazonSKU.AutoSize = true;
            this.lvAmazonSKU.CheckBoxes = false;
            this.lvAmazonSKU.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.lvAmazonSKU.DataMember = string.Empty;
            this.lvAmazonSKU.DataSource = null;
            this.lvAmazonSKU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAmazonSKU.EditCommand = null;
            this.lvAmazonSKU.EmptyListMessage = Resources.UmlagerungenResources.UmlagerungFBA_SKUAuswahl_InitializeComponent_lvAmazonSKU_EmptyListMessage;
            this.lvAmazonSKU.Filter = null;
            this.lvAmazonSKU.InfoText = null;
            this.lvAmazonSKU.IsLoading = false;
            this.lvAmazonSKU.Location = new System.Drawing.Point(5, 67);
            this.lvAmazonSKU.Margin = new System.Windows.Forms.Padding(5);
            this.lvAmazonSKU.MultiSelect = true;
            this.lvAmazonSKU.Name = "lvAmazonSKU";
            this.lvAmazonSKU.RemoveCommand = null;
            this.lvAmazonSKU.SelectedItem = null;
            this.lvAmazonSKU.Size = new System.Drawing.Size(672, 329);
            this.lvAmazonSKU.TabIndex = 3;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(4, 405);
            this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(4);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(674, 44);
            this.cylatroDialogFooter1.TabIndex = 2;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // UmlagerungFBA_SKUAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 453);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UmlagerungFBA_SKUAuswahl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
