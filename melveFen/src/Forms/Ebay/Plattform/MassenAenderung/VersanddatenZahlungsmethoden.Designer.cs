namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    partial class VersanddatenZahlungsmethoden
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersanddatenZahlungsmethoden));
            this.oDialogHeader = new privaNix.cylatroDialogHeader();
            this.oDialogFooter = new privaNix.cylatroDialogFooter();
            this.oPaymentGroupBox = new privaNix.cylatroGroupBox();
            this.oPaymentPanel = new System.Windows.Forms.Panel();
            this.oPaymentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.oInternationalShippingGroupBox = new privaNix.cylatroGroupBox();
            this.oInternationalShippingLocationsListView1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.oShippingLocationsListView3 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.oShippingLocationsListView2 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.oServiceComboBoxForInternationalZoneShipping = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.oSecondInternationalAdditionalServiceFeeBox = new talteNor.cylatroTextBox();
            this.oInternationalServiceAdditionalFeeBox = new talteNor.cylatroTextBox();
            this.oThirdInternationalAdditionalServiceFeeBox = new talteNor.cylatroTextBox();
            this.oInternationalAdditionalCostLabel = new privaNix.cylatroLabel();
            this.oThirdInternationalServiceFeeBox = new talteNor.cylatroTextBox();
            this.oSecondInternationalServiceFeeBox = new talteNor.cylatroTextBox();
            this.oInternationalServiceFeeBox = new talteNor.cylatroTextBox();
            this.oThirdInternationalLocationsLabel = new privaNix.cylatroLabel();
            this.oThirdInternationalServiceComboBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.oSecondInternationalLocationsLabel = new privaNix.cylatroLabel();
            this.oFirstInternationalLocationsLabel = new privaNix.cylatroLabel();
            this.oInternationalCostLabel = new privaNix.cylatroLabel();
            this.oSecondInternationalServiceComboBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.oDomesticShippingGroupBox = new privaNix.cylatroGroupBox();
            this.oCheckboxPickup = new System.Windows.Forms.CheckBox();
            this.oFirstServiceComboBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.oSecondServiceComboBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.oDomesticAdditionalCostLabel = new privaNix.cylatroLabel();
            this.oThirdServiceComboBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.oThirdServiceAdditionalFeeBox = new talteNor.cylatroTextBox();
            this.oThirdServiceFeeBox = new talteNor.cylatroTextBox();
            this.oSecondServiceAdditionalFeeBox = new talteNor.cylatroTextBox();
            this.oSecondServiceFeeBox = new talteNor.cylatroTextBox();
            this.oFirstServiceFeeBox = new talteNor.cylatroTextBox();
            this.oFirstServiceAdditionalFeeBox = new talteNor.cylatroTextBox();
            this.oDomesticCostLabel = new privaNix.cylatroLabel();
            this.oShippingTypeGroupBox = new privaNix.cylatroGroupBox();
            this.oShippingLocationsListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.rWithoutShippingOptions = new System.Windows.Forms.RadioButton();
            this.rWithInternationalOwnShippingOptions = new System.Windows.Forms.RadioButton();
            this.rWithOwnShippingOptions = new System.Windows.Forms.RadioButton();
            this.oPaymentGroupBox.SuspendLayout();
            this.oPaymentPanel.SuspendLayout();
            this.oInternationalShippingGroupBox.SuspendLayout();
            this.oDomesticShippingGroupBox.SuspendLayout();
            this.oShippingTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // oDialogHeader
            // 
            this.oDialogHeader.BackColor = System.Drawing.Color.White;
            this.oDialogHeader.Description = "Versanddaten und Zahlungsmethoden der ausgewählten Artikel ändern.";
            this.oDialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.oDialogHeader.HelpImage = ((System.Drawing.Image)(resources.GetObject("oDialogHeader.HelpImage")));
            this.oDialogHeader.HelpText = "";
            this.oDialogHeader.HelpUrl = "";
            this.oDialogHeader.Location = new System.Drawing.Point(0, 0);
            this.oDialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.oDialogHeader.Name = "oDialogHeader";
            this.oDialogHeader.Size = new System.Drawing.Size(762, 50);
            this.oDialogHeader.TabIndex = 5;
            this.oDialogHeader.Text = "Versanddaten / Zahlungsmethoden";
            this.oDialogHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("oDialogHeader.TextImage")));
            this.oDialogHeader.TextResourceName = "";
            // 
            // oDialogFooter
            // 
            this.oDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.oDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("oDialogFooter.Buttons"))));
            this.oDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oDialogFooter.Location = new System.Drawing.Point(0, 590);
            this.oDialogFooter.Name = "oDialogFooter";
            this.oDialogFooter.Size = new System.Drawing.Size(762, 42);
            this.oDialogFooter.TabIndex = 0;
            this.oDialogFooter.Text = "oDialogFooter";
            this.oDialogFooter.ClickedClose += new System.EventHandler(this.oOkButton_Click);
            // 
            // oPaymentGroupBox
            // 
            this.oPaymentGroupBox.Controls.Add(this.oPaymentPanel);
            this.oPaymentGroupBox.Location = new System.Drawing.Point(445, 53);
            this.oPaymentGroupBox.Name = "oPaymentGroupBox";
            this.oPaymentGroupBox.OverlayBackColor = System.Drawing.Color.Black;
            this.oPaymentGroupBox.OverlayOpacity = 50;
            this.oPaymentGroupBox.OverlayVisible = false;
            this.oPaymentGroupBox.Size = new System.Drawing.Size(305, 531);
            this.oPaymentGroupBox.TabIndex = 4;
            this.oPaymentGroupBox.TabStop = false;
            this.oPaymentGroupBox.Text = "Zahlungsmethoden";
            // 
            // oPaymentPanel
            // 
            this.oPaymentPanel.AutoScroll = true;
            this.oPaymentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPaymentPanel.Controls.Add(this.oPaymentTableLayoutPanel);
            this.oPaymentPanel.Location = new System.Drawing.Point(6, 19);
            this.oPaymentPanel.Name = "oPaymentPanel";
            this.oPaymentPanel.Size = new System.Drawing.Size(293, 504);
            this.oPaymentPanel.TabIndex = 0;
            // 
            // oPaymentTableLayoutPanel
            // 
            this.oPaymentTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.oPaymentTableLayoutPanel.AutoSize = true;
            this.oPaymentTableLayoutPanel.ColumnCount = 1;
            this.oPaymentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.oPaymentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.oPaymentTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.oPaymentTableLayoutPanel.Name = "oPaymentTableLayoutPanel";
            this.oPaymentTableLayoutPanel.RowCount = 1;
            this.oPaymentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.oPaymentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.oPaymentTableLayoutPanel.Size = new System.Drawing.Size(285, 496);
            this.oPaymentTableLayoutPanel.TabIndex = 0;
            // 
            // oInternationalShippingGroupBox
            // 
            this.oInternationalShippingGroupBox.Controls.Add(this.oInternationalShippingLocationsListView1);
            this.oInternationalShippingGroupBox.Controls.Add(this.oShippingLocationsListView3);
            this.oInternationalShippingGroupBox.Controls.Add(this.oShippingLocationsListView2);
            this.oInternationalShippingGroupBox.Controls.Add(this.oServiceComboBoxForInternationalZoneShipping);
            this.oInternationalShippingGroupBox.Controls.Add(this.oSecondInternationalAdditionalServiceFeeBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oInternationalServiceAdditionalFeeBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oThirdInternationalAdditionalServiceFeeBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oInternationalAdditionalCostLabel);
            this.oInternationalShippingGroupBox.Controls.Add(this.oThirdInternationalServiceFeeBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oSecondInternationalServiceFeeBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oInternationalServiceFeeBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oThirdInternationalLocationsLabel);
            this.oInternationalShippingGroupBox.Controls.Add(this.oThirdInternationalServiceComboBox);
            this.oInternationalShippingGroupBox.Controls.Add(this.oSecondInternationalLocationsLabel);
            this.oInternationalShippingGroupBox.Controls.Add(this.oFirstInternationalLocationsLabel);
            this.oInternationalShippingGroupBox.Controls.Add(this.oInternationalCostLabel);
            this.oInternationalShippingGroupBox.Controls.Add(this.oSecondInternationalServiceComboBox);
            this.oInternationalShippingGroupBox.Location = new System.Drawing.Point(12, 300);
            this.oInternationalShippingGroupBox.Name = "oInternationalShippingGroupBox";
            this.oInternationalShippingGroupBox.OverlayBackColor = System.Drawing.Color.Black;
            this.oInternationalShippingGroupBox.OverlayOpacity = 50;
            this.oInternationalShippingGroupBox.OverlayVisible = false;
            this.oInternationalShippingGroupBox.Size = new System.Drawing.Size(423, 284);
            this.oInternationalShippingGroupBox.TabIndex = 3;
            this.oInternationalShippingGroupBox.TabStop = false;
            this.oInternationalShippingGroupBox.Text = "Internationale Versandoptionen";
            // 
            // oInternationalShippingLocationsListView1
            // 
            this.oInternationalShippingLocationsListView1.AllowColumnReorder = true;
            this.oInternationalShippingLocationsListView1.AutoEvents = true;
            this.oInternationalShippingLocationsListView1.AutoResizeLastColumn = false;
            this.oInternationalShippingLocationsListView1.DataCountSummary = "";
            this.oInternationalShippingLocationsListView1.DontMoveEditControl = false;
            this.oInternationalShippingLocationsListView1.DontUseNotEditableRows = false;
            this.oInternationalShippingLocationsListView1.EditableCellColor = System.Drawing.Color.LightPink;
            this.oInternationalShippingLocationsListView1.FilterVerunden = true;
            this.oInternationalShippingLocationsListView1.FullRowSelect = true;
            this.oInternationalShippingLocationsListView1.GridLines = true;
            this.oInternationalShippingLocationsListView1.HeaderImageWidth = 16;
            this.oInternationalShippingLocationsListView1.HelpButton = null;
            this.oInternationalShippingLocationsListView1.HelpURL = "";
            this.oInternationalShippingLocationsListView1.HelpURLMulti = null;
            this.oInternationalShippingLocationsListView1.HideSelection = false;
            this.oInternationalShippingLocationsListView1.ItemHeight = 16;
            this.oInternationalShippingLocationsListView1.CYLATROCheckBoxes = true;
            this.oInternationalShippingLocationsListView1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.oInternationalShippingLocationsListView1.cylatroObjectType = null;
            this.oInternationalShippingLocationsListView1.ListViewID = 0;
            this.oInternationalShippingLocationsListView1.Location = new System.Drawing.Point(44, 56);
            this.oInternationalShippingLocationsListView1.Margin = new System.Windows.Forms.Padding(0);
            this.oInternationalShippingLocationsListView1.Name = "oInternationalShippingLocationsListView1";
            this.oInternationalShippingLocationsListView1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("oInternationalShippingLocationsListView1.NotEditableRows")));
            this.oInternationalShippingLocationsListView1.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("oInternationalShippingLocationsListView1.OptSQL")));
            this.oInternationalShippingLocationsListView1.RefreshAllowed = true;
            this.oInternationalShippingLocationsListView1.SaveButton = null;
            this.oInternationalShippingLocationsListView1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Hidden;
            this.oInternationalShippingLocationsListView1.ShowEditToolTip = false;
            this.oInternationalShippingLocationsListView1.ShowEditToolTipDuration = 2000;
            this.oInternationalShippingLocationsListView1.Size = new System.Drawing.Size(254, 54);
            this.oInternationalShippingLocationsListView1.SQLFrame = null;
            this.oInternationalShippingLocationsListView1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("oInternationalShippingLocationsListView1.SQLOverFill")));
            this.oInternationalShippingLocationsListView1.SummaryControl = null;
            this.oInternationalShippingLocationsListView1.TabIndex = 3;
            this.oInternationalShippingLocationsListView1.ToggleWhiteAndGray = false;
            this.oInternationalShippingLocationsListView1.UseCompatibleStateImageBehavior = false;
            this.oInternationalShippingLocationsListView1.View = System.Windows.Forms.View.Details;
            this.oInternationalShippingLocationsListView1.VirtualMode = true;
            this.oInternationalShippingLocationsListView1.VisibleRows = 60;
            // 
            // oShippingLocationsListView3
            // 
            this.oShippingLocationsListView3.AllowColumnReorder = true;
            this.oShippingLocationsListView3.AutoEvents = true;
            this.oShippingLocationsListView3.AutoResizeLastColumn = false;
            this.oShippingLocationsListView3.DataCountSummary = "";
            this.oShippingLocationsListView3.DontMoveEditControl = false;
            this.oShippingLocationsListView3.DontUseNotEditableRows = false;
            this.oShippingLocationsListView3.EditableCellColor = System.Drawing.Color.LightPink;
            this.oShippingLocationsListView3.FilterVerunden = true;
            this.oShippingLocationsListView3.FullRowSelect = true;
            this.oShippingLocationsListView3.GridLines = true;
            this.oShippingLocationsListView3.HeaderImageWidth = 16;
            this.oShippingLocationsListView3.HelpButton = null;
            this.oShippingLocationsListView3.HelpURL = "";
            this.oShippingLocationsListView3.HelpURLMulti = null;
            this.oShippingLocationsListView3.HideSelection = false;
            this.oShippingLocationsListView3.ItemHeight = 16;
            this.oShippingLocationsListView3.CYLATROCheckBoxes = true;
            this.oShippingLocationsListView3.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.oShippingLocationsListView3.cylatroObjectType = null;
            this.oShippingLocationsListView3.ListViewID = 0;
            this.oShippingLocationsListView3.Location = new System.Drawing.Point(44, 222);
            this.oShippingLocationsListView3.Margin = new System.Windows.Forms.Padding(0);
            this.oShippingLocationsListView3.Name = "oShippingLocationsListView3";
            this.oShippingLocationsListView3.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("oShippingLocationsListView3.NotEditableRows")));
            this.oShippingLocationsListView3.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("oShippingLocationsListView3.OptSQL")));
            this.oShippingLocationsListView3.RefreshAllowed = true;
            this.oShippingLocationsListView3.SaveButton = null;
            this.oShippingLocationsListView3.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Hidden;
            this.oShippingLocationsListView3.ShowEditToolTip = false;
            this.oShippingLocationsListView3.ShowEditToolTipDuration = 2000;
            this.oShippingLocationsListView3.Size = new System.Drawing.Size(254, 54);
            this.oShippingLocationsListView3.SQLFrame = null;
            this.oShippingLocationsListView3.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("oShippingLocationsListView3.SQLOverFill")));
            this.oShippingLocationsListView3.SummaryControl = null;
            this.oShippingLocationsListView3.TabIndex = 11;
            this.oShippingLocationsListView3.ToggleWhiteAndGray = false;
            this.oShippingLocationsListView3.UseCompatibleStateImageBehavior = false;
            this.oShippingLocationsListView3.View = System.Windows.Forms.View.Details;
            this.oShippingLocationsListView3.VirtualMode = true;
            this.oShippingLocationsListView3.VisibleRows = 60;
            // 
            // oShippingLocationsListView2
            // 
            this.oShippingLocationsListView2.AllowColumnReorder = true;
            this.oShippingLocationsListView2.AutoEvents = true;
            this.oShippingLocationsListView2.AutoResizeLastColumn = false;
            this.oShippingLocationsListView2.DataCountSummary = "";
            this.oShippingLocationsListView2.DontMoveEditControl = false;
            this.oShippingLocationsListView2.DontUseNotEditableRows = false;
            this.oShippingLocationsListView2.EditableCellColor = System.Drawing.Color.LightPink;
            this.oShippingLocationsListView2.FilterVerunden = true;
            this.oShippingLocationsListView2.FullRowSelect = true;
            this.oShippingLocationsListView2.GridLines = true;
            this.oShippingLocationsListView2.HeaderImageWidth = 16;
            this.oShippingLocationsListView2.HelpButton = null;
            this.oShippingLocationsListView2.HelpURL = "";
            this.oShippingLocationsListView2.HelpURLMulti = null;
            this.oShippingLocationsListView2.HideSelection = false;
            this.oShippingLocationsListView2.ItemHeight = 16;
            this.oShippingLocationsListView2.CYLATROCheckBoxes = true;
            this.oShippingLocationsListView2.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.oShippingLocationsListView2.cylatroObjectType = null;
            this.oShippingLocationsListView2.ListViewID = 0;
            this.oShippingLocationsListView2.Location = new System.Drawing.Point(44, 139);
            this.oShippingLocationsListView2.Margin = new System.Windows.Forms.Padding(0);
            this.oShippingLocationsListView2.Name = "oShippingLocationsListView2";
            this.oShippingLocationsListView2.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("oShippingLocationsListView2.NotEditableRows")));
            this.oShippingLocationsListView2.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("oShippingLocationsListView2.OptSQL")));
            this.oShippingLocationsListView2.RefreshAllowed = true;
            this.oShippingLocationsListView2.SaveButton = null;
            this.oShippingLocationsListView2.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Hidden;
            this.oShippingLocationsListView2.ShowEditToolTip = false;
            this.oShippingLocationsListView2.ShowEditToolTipDuration = 2000;
            this.oShippingLocationsListView2.Size = new System.Drawing.Size(254, 54);
            this.oShippingLocationsListView2.SQLFrame = null;
            this.oShippingLocationsListView2.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("oShippingLocationsListView2.SQLOverFill")));
            this.oShippingLocationsListView2.SummaryControl = null;
            this.oShippingLocationsListView2.TabIndex = 7;
            this.oShippingLocationsListView2.ToggleWhiteAndGray = false;
            this.oShippingLocationsListView2.UseCompatibleStateImageBehavior = false;
            this.oShippingLocationsListView2.View = System.Windows.Forms.View.Details;
            this.oShippingLocationsListView2.VirtualMode = true;
            this.oShippingLocationsListView2.VisibleRows = 60;
            // 
            // oServiceComboBoxForInternationalZoneShipping
            // 
            this.oServiceComboBoxForInternationalZoneShipping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.oServiceComboBoxForInternationalZoneShipping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oServiceComboBoxForInternationalZoneShipping.FormattingEnabled = true;
            this.oServiceComboBoxForInternationalZoneShipping.ItemHeight = 17;
            this.oServiceComboBoxForInternationalZoneShipping.ListViewEx = null;
            this.oServiceComboBoxForInternationalZoneShipping.Location = new System.Drawing.Point(7, 26);
            this.oServiceComboBoxForInternationalZoneShipping.Name = "oServiceComboBoxForInternationalZoneShipping";
            this.oServiceComboBoxForInternationalZoneShipping.Size = new System.Drawing.Size(291, 23);
            this.oServiceComboBoxForInternationalZoneShipping.TabIndex = 0;
            // 
            // oSecondInternationalAdditionalServiceFeeBox
            // 
            this.oSecondInternationalAdditionalServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oSecondInternationalAdditionalServiceFeeBox.Filter = null;
            this.oSecondInternationalAdditionalServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oSecondInternationalAdditionalServiceFeeBox.initialValue = null;
            this.oSecondInternationalAdditionalServiceFeeBox.cylatroListViewEx = null;
            this.oSecondInternationalAdditionalServiceFeeBox.Location = new System.Drawing.Point(354, 113);
            this.oSecondInternationalAdditionalServiceFeeBox.Name = "oSecondInternationalAdditionalServiceFeeBox";
            this.oSecondInternationalAdditionalServiceFeeBox.Numeric = false;
            this.oSecondInternationalAdditionalServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oSecondInternationalAdditionalServiceFeeBox.Required = false;
            this.oSecondInternationalAdditionalServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oSecondInternationalAdditionalServiceFeeBox.TabIndex = 6;
            this.oSecondInternationalAdditionalServiceFeeBox.UseClearBox = false;
            this.oSecondInternationalAdditionalServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oInternationalServiceAdditionalFeeBox
            // 
            this.oInternationalServiceAdditionalFeeBox.BackColor = System.Drawing.Color.White;
            this.oInternationalServiceAdditionalFeeBox.Filter = null;
            this.oInternationalServiceAdditionalFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oInternationalServiceAdditionalFeeBox.initialValue = null;
            this.oInternationalServiceAdditionalFeeBox.cylatroListViewEx = null;
            this.oInternationalServiceAdditionalFeeBox.Location = new System.Drawing.Point(354, 26);
            this.oInternationalServiceAdditionalFeeBox.Name = "oInternationalServiceAdditionalFeeBox";
            this.oInternationalServiceAdditionalFeeBox.Numeric = false;
            this.oInternationalServiceAdditionalFeeBox.OnlyThrowBeforeClicked = false;
            this.oInternationalServiceAdditionalFeeBox.Required = false;
            this.oInternationalServiceAdditionalFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oInternationalServiceAdditionalFeeBox.TabIndex = 2;
            this.oInternationalServiceAdditionalFeeBox.UseClearBox = false;
            this.oInternationalServiceAdditionalFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oThirdInternationalAdditionalServiceFeeBox
            // 
            this.oThirdInternationalAdditionalServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oThirdInternationalAdditionalServiceFeeBox.Filter = null;
            this.oThirdInternationalAdditionalServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oThirdInternationalAdditionalServiceFeeBox.initialValue = null;
            this.oThirdInternationalAdditionalServiceFeeBox.cylatroListViewEx = null;
            this.oThirdInternationalAdditionalServiceFeeBox.Location = new System.Drawing.Point(354, 196);
            this.oThirdInternationalAdditionalServiceFeeBox.Name = "oThirdInternationalAdditionalServiceFeeBox";
            this.oThirdInternationalAdditionalServiceFeeBox.Numeric = false;
            this.oThirdInternationalAdditionalServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oThirdInternationalAdditionalServiceFeeBox.Required = false;
            this.oThirdInternationalAdditionalServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oThirdInternationalAdditionalServiceFeeBox.TabIndex = 10;
            this.oThirdInternationalAdditionalServiceFeeBox.UseClearBox = false;
            this.oThirdInternationalAdditionalServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oInternationalAdditionalCostLabel
            // 
            this.oInternationalAdditionalCostLabel.AutoSize = true;
            this.oInternationalAdditionalCostLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oInternationalAdditionalCostLabel.BorderWidth = 0;
            this.oInternationalAdditionalCostLabel.ForeColor = System.Drawing.Color.Black;
            this.oInternationalAdditionalCostLabel.FromColor = System.Drawing.Color.Transparent;
            this.oInternationalAdditionalCostLabel.Location = new System.Drawing.Point(351, 10);
            this.oInternationalAdditionalCostLabel.Name = "oInternationalAdditionalCostLabel";
            this.oInternationalAdditionalCostLabel.OrangeBox = false;
            this.oInternationalAdditionalCostLabel.Size = new System.Drawing.Size(66, 13);
            this.oInternationalAdditionalCostLabel.TabIndex = 3;
            this.oInternationalAdditionalCostLabel.Text = "Zusatzkosten";
            this.oInternationalAdditionalCostLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oThirdInternationalServiceFeeBox
            // 
            this.oThirdInternationalServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oThirdInternationalServiceFeeBox.Filter = null;
            this.oThirdInternationalServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oThirdInternationalServiceFeeBox.initialValue = null;
            this.oThirdInternationalServiceFeeBox.cylatroListViewEx = null;
            this.oThirdInternationalServiceFeeBox.Location = new System.Drawing.Point(304, 196);
            this.oThirdInternationalServiceFeeBox.Name = "oThirdInternationalServiceFeeBox";
            this.oThirdInternationalServiceFeeBox.Numeric = false;
            this.oThirdInternationalServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oThirdInternationalServiceFeeBox.Required = false;
            this.oThirdInternationalServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oThirdInternationalServiceFeeBox.TabIndex = 9;
            this.oThirdInternationalServiceFeeBox.UseClearBox = false;
            this.oThirdInternationalServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oSecondInternationalServiceFeeBox
            // 
            this.oSecondInternationalServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oSecondInternationalServiceFeeBox.Filter = null;
            this.oSecondInternationalServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oSecondInternationalServiceFeeBox.initialValue = null;
            this.oSecondInternationalServiceFeeBox.cylatroListViewEx = null;
            this.oSecondInternationalServiceFeeBox.Location = new System.Drawing.Point(304, 113);
            this.oSecondInternationalServiceFeeBox.Name = "oSecondInternationalServiceFeeBox";
            this.oSecondInternationalServiceFeeBox.Numeric = false;
            this.oSecondInternationalServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oSecondInternationalServiceFeeBox.Required = false;
            this.oSecondInternationalServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oSecondInternationalServiceFeeBox.TabIndex = 5;
            this.oSecondInternationalServiceFeeBox.UseClearBox = false;
            this.oSecondInternationalServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oInternationalServiceFeeBox
            // 
            this.oInternationalServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oInternationalServiceFeeBox.Filter = null;
            this.oInternationalServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oInternationalServiceFeeBox.initialValue = null;
            this.oInternationalServiceFeeBox.cylatroListViewEx = null;
            this.oInternationalServiceFeeBox.Location = new System.Drawing.Point(304, 26);
            this.oInternationalServiceFeeBox.Name = "oInternationalServiceFeeBox";
            this.oInternationalServiceFeeBox.Numeric = false;
            this.oInternationalServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oInternationalServiceFeeBox.Required = false;
            this.oInternationalServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oInternationalServiceFeeBox.TabIndex = 1;
            this.oInternationalServiceFeeBox.UseClearBox = false;
            this.oInternationalServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oThirdInternationalLocationsLabel
            // 
            this.oThirdInternationalLocationsLabel.AutoSize = true;
            this.oThirdInternationalLocationsLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oThirdInternationalLocationsLabel.BorderWidth = 0;
            this.oThirdInternationalLocationsLabel.ForeColor = System.Drawing.Color.Black;
            this.oThirdInternationalLocationsLabel.FromColor = System.Drawing.Color.Transparent;
            this.oThirdInternationalLocationsLabel.Location = new System.Drawing.Point(4, 222);
            this.oThirdInternationalLocationsLabel.Name = "oThirdInternationalLocationsLabel";
            this.oThirdInternationalLocationsLabel.OrangeBox = false;
            this.oThirdInternationalLocationsLabel.Size = new System.Drawing.Size(34, 13);
            this.oThirdInternationalLocationsLabel.TabIndex = 16;
            this.oThirdInternationalLocationsLabel.Text = "Länder";
            this.oThirdInternationalLocationsLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oThirdInternationalServiceComboBox
            // 
            this.oThirdInternationalServiceComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.oThirdInternationalServiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oThirdInternationalServiceComboBox.FormattingEnabled = true;
            this.oThirdInternationalServiceComboBox.ItemHeight = 17;
            this.oThirdInternationalServiceComboBox.ListViewEx = null;
            this.oThirdInternationalServiceComboBox.Location = new System.Drawing.Point(7, 196);
            this.oThirdInternationalServiceComboBox.Name = "oThirdInternationalServiceComboBox";
            this.oThirdInternationalServiceComboBox.Size = new System.Drawing.Size(291, 23);
            this.oThirdInternationalServiceComboBox.TabIndex = 8;
            // 
            // oSecondInternationalLocationsLabel
            // 
            this.oSecondInternationalLocationsLabel.AutoSize = true;
            this.oSecondInternationalLocationsLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oSecondInternationalLocationsLabel.BorderWidth = 0;
            this.oSecondInternationalLocationsLabel.ForeColor = System.Drawing.Color.Black;
            this.oSecondInternationalLocationsLabel.FromColor = System.Drawing.Color.Transparent;
            this.oSecondInternationalLocationsLabel.Location = new System.Drawing.Point(4, 139);
            this.oSecondInternationalLocationsLabel.Name = "oSecondInternationalLocationsLabel";
            this.oSecondInternationalLocationsLabel.OrangeBox = false;
            this.oSecondInternationalLocationsLabel.Size = new System.Drawing.Size(34, 13);
            this.oSecondInternationalLocationsLabel.TabIndex = 10;
            this.oSecondInternationalLocationsLabel.Text = "Länder";
            this.oSecondInternationalLocationsLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oFirstInternationalLocationsLabel
            // 
            this.oFirstInternationalLocationsLabel.AutoSize = true;
            this.oFirstInternationalLocationsLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oFirstInternationalLocationsLabel.BorderWidth = 0;
            this.oFirstInternationalLocationsLabel.ForeColor = System.Drawing.Color.Black;
            this.oFirstInternationalLocationsLabel.FromColor = System.Drawing.Color.Transparent;
            this.oFirstInternationalLocationsLabel.Location = new System.Drawing.Point(4, 55);
            this.oFirstInternationalLocationsLabel.Name = "oFirstInternationalLocationsLabel";
            this.oFirstInternationalLocationsLabel.OrangeBox = false;
            this.oFirstInternationalLocationsLabel.Size = new System.Drawing.Size(34, 13);
            this.oFirstInternationalLocationsLabel.TabIndex = 5;
            this.oFirstInternationalLocationsLabel.Text = "Länder";
            this.oFirstInternationalLocationsLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oInternationalCostLabel
            // 
            this.oInternationalCostLabel.AutoSize = true;
            this.oInternationalCostLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oInternationalCostLabel.BorderWidth = 0;
            this.oInternationalCostLabel.ForeColor = System.Drawing.Color.Black;
            this.oInternationalCostLabel.FromColor = System.Drawing.Color.Transparent;
            this.oInternationalCostLabel.Location = new System.Drawing.Point(301, 10);
            this.oInternationalCostLabel.Name = "oInternationalCostLabel";
            this.oInternationalCostLabel.OrangeBox = false;
            this.oInternationalCostLabel.Size = new System.Drawing.Size(30, 13);
            this.oInternationalCostLabel.TabIndex = 9;
            this.oInternationalCostLabel.Text = "Kosten";
            this.oInternationalCostLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oSecondInternationalServiceComboBox
            // 
            this.oSecondInternationalServiceComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.oSecondInternationalServiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oSecondInternationalServiceComboBox.FormattingEnabled = true;
            this.oSecondInternationalServiceComboBox.ItemHeight = 17;
            this.oSecondInternationalServiceComboBox.ListViewEx = null;
            this.oSecondInternationalServiceComboBox.Location = new System.Drawing.Point(7, 113);
            this.oSecondInternationalServiceComboBox.Name = "oSecondInternationalServiceComboBox";
            this.oSecondInternationalServiceComboBox.Size = new System.Drawing.Size(291, 23);
            this.oSecondInternationalServiceComboBox.TabIndex = 4;
            // 
            // oDomesticShippingGroupBox
            // 
            this.oDomesticShippingGroupBox.Controls.Add(this.oCheckboxPickup);
            this.oDomesticShippingGroupBox.Controls.Add(this.oFirstServiceComboBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oSecondServiceComboBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oDomesticAdditionalCostLabel);
            this.oDomesticShippingGroupBox.Controls.Add(this.oThirdServiceComboBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oThirdServiceAdditionalFeeBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oThirdServiceFeeBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oSecondServiceAdditionalFeeBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oSecondServiceFeeBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oFirstServiceFeeBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oFirstServiceAdditionalFeeBox);
            this.oDomesticShippingGroupBox.Controls.Add(this.oDomesticCostLabel);
            this.oDomesticShippingGroupBox.Location = new System.Drawing.Point(12, 159);
            this.oDomesticShippingGroupBox.Name = "oDomesticShippingGroupBox";
            this.oDomesticShippingGroupBox.OverlayBackColor = System.Drawing.Color.Black;
            this.oDomesticShippingGroupBox.OverlayOpacity = 50;
            this.oDomesticShippingGroupBox.OverlayVisible = false;
            this.oDomesticShippingGroupBox.Size = new System.Drawing.Size(423, 135);
            this.oDomesticShippingGroupBox.TabIndex = 2;
            this.oDomesticShippingGroupBox.TabStop = false;
            this.oDomesticShippingGroupBox.Text = "Versandoptionen Inland";
            // 
            // oCheckboxPickup
            // 
            this.oCheckboxPickup.AutoSize = true;
            this.oCheckboxPickup.Location = new System.Drawing.Point(8, 112);
            this.oCheckboxPickup.Name = "oCheckboxPickup";
            this.oCheckboxPickup.Size = new System.Drawing.Size(294, 17);
            this.oCheckboxPickup.TabIndex = 9;
            this.oCheckboxPickup.Text = "Abholung durch den Käufer möglich";
            this.oCheckboxPickup.UseVisualStyleBackColor = true;
            // 
            // oFirstServiceComboBox
            // 
            this.oFirstServiceComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.oFirstServiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oFirstServiceComboBox.FormattingEnabled = true;
            this.oFirstServiceComboBox.ItemHeight = 17;
            this.oFirstServiceComboBox.ListViewEx = null;
            this.oFirstServiceComboBox.Location = new System.Drawing.Point(8, 25);
            this.oFirstServiceComboBox.Name = "oFirstServiceComboBox";
            this.oFirstServiceComboBox.Size = new System.Drawing.Size(290, 23);
            this.oFirstServiceComboBox.TabIndex = 0;
            // 
            // oSecondServiceComboBox
            // 
            this.oSecondServiceComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.oSecondServiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oSecondServiceComboBox.FormattingEnabled = true;
            this.oSecondServiceComboBox.ItemHeight = 17;
            this.oSecondServiceComboBox.ListViewEx = null;
            this.oSecondServiceComboBox.Location = new System.Drawing.Point(8, 54);
            this.oSecondServiceComboBox.Name = "oSecondServiceComboBox";
            this.oSecondServiceComboBox.Size = new System.Drawing.Size(290, 23);
            this.oSecondServiceComboBox.TabIndex = 3;
            // 
            // oDomesticAdditionalCostLabel
            // 
            this.oDomesticAdditionalCostLabel.AutoSize = true;
            this.oDomesticAdditionalCostLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oDomesticAdditionalCostLabel.BorderWidth = 0;
            this.oDomesticAdditionalCostLabel.ForeColor = System.Drawing.Color.Black;
            this.oDomesticAdditionalCostLabel.FromColor = System.Drawing.Color.Transparent;
            this.oDomesticAdditionalCostLabel.Location = new System.Drawing.Point(351, 9);
            this.oDomesticAdditionalCostLabel.Name = "oDomesticAdditionalCostLabel";
            this.oDomesticAdditionalCostLabel.OrangeBox = false;
            this.oDomesticAdditionalCostLabel.Size = new System.Drawing.Size(66, 13);
            this.oDomesticAdditionalCostLabel.TabIndex = 1;
            this.oDomesticAdditionalCostLabel.Text = "Zusatzkosten";
            this.oDomesticAdditionalCostLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oThirdServiceComboBox
            // 
            this.oThirdServiceComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.oThirdServiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oThirdServiceComboBox.FormattingEnabled = true;
            this.oThirdServiceComboBox.ItemHeight = 17;
            this.oThirdServiceComboBox.ListViewEx = null;
            this.oThirdServiceComboBox.Location = new System.Drawing.Point(8, 83);
            this.oThirdServiceComboBox.Name = "oThirdServiceComboBox";
            this.oThirdServiceComboBox.Size = new System.Drawing.Size(290, 23);
            this.oThirdServiceComboBox.TabIndex = 6;
            // 
            // oThirdServiceAdditionalFeeBox
            // 
            this.oThirdServiceAdditionalFeeBox.BackColor = System.Drawing.Color.White;
            this.oThirdServiceAdditionalFeeBox.Filter = null;
            this.oThirdServiceAdditionalFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oThirdServiceAdditionalFeeBox.initialValue = null;
            this.oThirdServiceAdditionalFeeBox.cylatroListViewEx = null;
            this.oThirdServiceAdditionalFeeBox.Location = new System.Drawing.Point(354, 83);
            this.oThirdServiceAdditionalFeeBox.Name = "oThirdServiceAdditionalFeeBox";
            this.oThirdServiceAdditionalFeeBox.Numeric = false;
            this.oThirdServiceAdditionalFeeBox.OnlyThrowBeforeClicked = false;
            this.oThirdServiceAdditionalFeeBox.Required = false;
            this.oThirdServiceAdditionalFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oThirdServiceAdditionalFeeBox.TabIndex = 8;
            this.oThirdServiceAdditionalFeeBox.UseClearBox = false;
            this.oThirdServiceAdditionalFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oThirdServiceFeeBox
            // 
            this.oThirdServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oThirdServiceFeeBox.Filter = null;
            this.oThirdServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oThirdServiceFeeBox.initialValue = null;
            this.oThirdServiceFeeBox.cylatroListViewEx = null;
            this.oThirdServiceFeeBox.Location = new System.Drawing.Point(304, 83);
            this.oThirdServiceFeeBox.Name = "oThirdServiceFeeBox";
            this.oThirdServiceFeeBox.Numeric = false;
            this.oThirdServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oThirdServiceFeeBox.Required = false;
            this.oThirdServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oThirdServiceFeeBox.TabIndex = 7;
            this.oThirdServiceFeeBox.UseClearBox = false;
            this.oThirdServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oSecondServiceAdditionalFeeBox
            // 
            this.oSecondServiceAdditionalFeeBox.BackColor = System.Drawing.Color.White;
            this.oSecondServiceAdditionalFeeBox.Filter = null;
            this.oSecondServiceAdditionalFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oSecondServiceAdditionalFeeBox.initialValue = null;
            this.oSecondServiceAdditionalFeeBox.cylatroListViewEx = null;
            this.oSecondServiceAdditionalFeeBox.Location = new System.Drawing.Point(354, 54);
            this.oSecondServiceAdditionalFeeBox.Name = "oSecondServiceAdditionalFeeBox";
            this.oSecondServiceAdditionalFeeBox.Numeric = false;
            this.oSecondServiceAdditionalFeeBox.OnlyThrowBeforeClicked = false;
            this.oSecondServiceAdditionalFeeBox.Required = false;
            this.oSecondServiceAdditionalFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oSecondServiceAdditionalFeeBox.TabIndex = 5;
            this.oSecondServiceAdditionalFeeBox.UseClearBox = false;
            this.oSecondServiceAdditionalFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oSecondServiceFeeBox
            // 
            this.oSecondServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oSecondServiceFeeBox.Filter = null;
            this.oSecondServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oSecondServiceFeeBox.initialValue = null;
            this.oSecondServiceFeeBox.cylatroListViewEx = null;
            this.oSecondServiceFeeBox.Location = new System.Drawing.Point(304, 54);
            this.oSecondServiceFeeBox.Name = "oSecondServiceFeeBox";
            this.oSecondServiceFeeBox.Numeric = false;
            this.oSecondServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oSecondServiceFeeBox.Required = false;
            this.oSecondServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oSecondServiceFeeBox.TabIndex = 4;
            this.oSecondServiceFeeBox.UseClearBox = false;
            this.oSecondServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oFirstServiceFeeBox
            // 
            this.oFirstServiceFeeBox.BackColor = System.Drawing.Color.White;
            this.oFirstServiceFeeBox.Filter = null;
            this.oFirstServiceFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oFirstServiceFeeBox.initialValue = null;
            this.oFirstServiceFeeBox.cylatroListViewEx = null;
            this.oFirstServiceFeeBox.Location = new System.Drawing.Point(304, 25);
            this.oFirstServiceFeeBox.Name = "oFirstServiceFeeBox";
            this.oFirstServiceFeeBox.Numeric = false;
            this.oFirstServiceFeeBox.OnlyThrowBeforeClicked = false;
            this.oFirstServiceFeeBox.Required = false;
            this.oFirstServiceFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oFirstServiceFeeBox.TabIndex = 1;
            this.oFirstServiceFeeBox.UseClearBox = false;
            this.oFirstServiceFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oFirstServiceAdditionalFeeBox
            // 
            this.oFirstServiceAdditionalFeeBox.BackColor = System.Drawing.Color.White;
            this.oFirstServiceAdditionalFeeBox.Filter = null;
            this.oFirstServiceAdditionalFeeBox.ForeColor = System.Drawing.Color.Black;
            this.oFirstServiceAdditionalFeeBox.initialValue = null;
            this.oFirstServiceAdditionalFeeBox.cylatroListViewEx = null;
            this.oFirstServiceAdditionalFeeBox.Location = new System.Drawing.Point(354, 25);
            this.oFirstServiceAdditionalFeeBox.Name = "oFirstServiceAdditionalFeeBox";
            this.oFirstServiceAdditionalFeeBox.Numeric = false;
            this.oFirstServiceAdditionalFeeBox.OnlyThrowBeforeClicked = false;
            this.oFirstServiceAdditionalFeeBox.Required = false;
            this.oFirstServiceAdditionalFeeBox.Size = new System.Drawing.Size(44, 20);
            this.oFirstServiceAdditionalFeeBox.TabIndex = 2;
            this.oFirstServiceAdditionalFeeBox.UseClearBox = false;
            this.oFirstServiceAdditionalFeeBox.Validation = privaNix.ValidationType.None;
            // 
            // oDomesticCostLabel
            // 
            this.oDomesticCostLabel.AutoSize = true;
            this.oDomesticCostLabel.BorderColor = System.Drawing.Color.Transparent;
            this.oDomesticCostLabel.BorderWidth = 0;
            this.oDomesticCostLabel.ForeColor = System.Drawing.Color.Black;
            this.oDomesticCostLabel.FromColor = System.Drawing.Color.Transparent;
            this.oDomesticCostLabel.Location = new System.Drawing.Point(301, 9);
            this.oDomesticCostLabel.Name = "oDomesticCostLabel";
            this.oDomesticCostLabel.OrangeBox = false;
            this.oDomesticCostLabel.Size = new System.Drawing.Size(30, 13);
            this.oDomesticCostLabel.TabIndex = 2;
            this.oDomesticCostLabel.Text = "Kosten";
            this.oDomesticCostLabel.ToColor = System.Drawing.Color.Transparent;
            // 
            // oShippingTypeGroupBox
            // 
            this.oShippingTypeGroupBox.Controls.Add(this.oShippingLocationsListView);
            this.oShippingTypeGroupBox.Controls.Add(this.rWithoutShippingOptions);
            this.oShippingTypeGroupBox.Controls.Add(this.rWithInternationalOwnShippingOptions);
            this.oShippingTypeGroupBox.Controls.Add(this.rWithOwnShippingOptions);
            this.oShippingTypeGroupBox.Location = new System.Drawing.Point(12, 53);
            this.oShippingTypeGroupBox.Name = "oShippingTypeGroupBox";
            this.oShippingTypeGroupBox.OverlayBackColor = System.Drawing.Color.Black;
            this.oShippingTypeGroupBox.OverlayOpacity = 50;
            this.oShippingTypeGroupBox.OverlayVisible = false;
            this.oShippingTypeGroupBox.Size = new System.Drawing.Size(423, 100);
            this.oShippingTypeGroupBox.TabIndex = 1;
            this.oShippingTypeGroupBox.TabStop = false;
            this.oShippingTypeGroupBox.Text = "Versandart";
            // 
            // oShippingLocationsListView
            // 
            this.oShippingLocationsListView.AllowColumnReorder = true;
            this.oShippingLocationsListView.AutoEvents = true;
            this.oShippingLocationsListView.AutoResizeLastColumn = false;
            this.oShippingLocationsListView.DataCountSummary = "";
            this.oShippingLocationsListView.DontMoveEditControl = false;
            this.oShippingLocationsListView.DontUseNotEditableRows = false;
            this.oShippingLocationsListView.EditableCellColor = System.Drawing.Color.LightPink;
            this.oShippingLocationsListView.FilterVerunden = true;
            this.oShippingLocationsListView.FullRowSelect = true;
            this.oShippingLocationsListView.GridLines = true;
            this.oShippingLocationsListView.HeaderImageWidth = 16;
            this.oShippingLocationsListView.HelpButton = null;
            this.oShippingLocationsListView.HelpURL = "";
            this.oShippingLocationsListView.HelpURLMulti = null;
            this.oShippingLocationsListView.HideSelection = false;
            this.oShippingLocationsListView.ItemHeight = 16;
            this.oShippingLocationsListView.CYLATROCheckBoxes = true;
            this.oShippingLocationsListView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.oShippingLocationsListView.cylatroObjectType = null;
            this.oShippingLocationsListView.ListViewID = 0;
            this.oShippingLocationsListView.Location = new System.Drawing.Point(163, 17);
            this.oShippingLocationsListView.Margin = new System.Windows.Forms.Padding(0);
            this.oShippingLocationsListView.Name = "oShippingLocationsListView";
            this.oShippingLocationsListView.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("oShippingLocationsListView.NotEditableRows")));
            this.oShippingLocationsListView.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("oShippingLocationsListView.OptSQL")));
            this.oShippingLocationsListView.RefreshAllowed = true;
            this.oShippingLocationsListView.SaveButton = null;
            this.oShippingLocationsListView.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Hidden;
            this.oShippingLocationsListView.ShowEditToolTip = false;
            this.oShippingLocationsListView.ShowEditToolTipDuration = 2000;
            this.oShippingLocationsListView.Size = new System.Drawing.Size(254, 71);
            this.oShippingLocationsListView.SQLFrame = null;
            this.oShippingLocationsListView.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("oShippingLocationsListView.SQLOverFill")));
            this.oShippingLocationsListView.SummaryControl = null;
            this.oShippingLocationsListView.TabIndex = 3;
            this.oShippingLocationsListView.ToggleWhiteAndGray = false;
            this.oShippingLocationsListView.UseCompatibleStateImageBehavior = false;
            this.oShippingLocationsListView.View = System.Windows.Forms.View.Details;
            this.oShippingLocationsListView.VirtualMode = true;
            this.oShippingLocationsListView.VisibleRows = 60;
            // 
            // rWithoutShippingOptions
            // 
            this.rWithoutShippingOptions.AutoSize = true;
            this.rWithoutShippingOptions.Location = new System.Drawing.Point(8, 19);
            this.rWithoutShippingOptions.Name = "rWithoutShippingOptions";
            this.rWithoutShippingOptions.Size = new System.Drawing.Size(88, 17);
            this.rWithoutShippingOptions.TabIndex = 0;
            this.rWithoutShippingOptions.TabStop = true;
            this.rWithoutShippingOptions.Text = "Ohne Versand";
            this.rWithoutShippingOptions.UseVisualStyleBackColor = true;
            this.rWithoutShippingOptions.CheckedChanged += new System.EventHandler(this.oRadiobuttonWithoutShippingOptions_CheckedChanged);
            // 
            // rWithInternationalOwnShippingOptions
            // 
            this.rWithInternationalOwnShippingOptions.AutoSize = true;
            this.rWithInternationalOwnShippingOptions.Location = new System.Drawing.Point(8, 71);
            this.rWithInternationalOwnShippingOptions.Name = "rWithInternationalOwnShippingOptions";
            this.rWithInternationalOwnShippingOptions.Size = new System.Drawing.Size(136, 17);
            this.rWithInternationalOwnShippingOptions.TabIndex = 2;
            this.rWithInternationalOwnShippingOptions.TabStop = true;
            this.rWithInternationalOwnShippingOptions.Text = "Inland und international";
            this.rWithInternationalOwnShippingOptions.UseVisualStyleBackColor = true;
            this.rWithInternationalOwnShippingOptions.CheckedChanged += new System.EventHandler(this.oRadiobuttonWithInternationalShippingOptions_CheckedChanged);
            // 
            // rWithOwnShippingOptions
            // 
            this.rWithOwnShippingOptions.AutoSize = true;
            this.rWithOwnShippingOptions.Location = new System.Drawing.Point(8, 45);
            this.rWithOwnShippingOptions.Name = "rWithOwnShippingOptions";
            this.rWithOwnShippingOptions.Size = new System.Drawing.Size(124, 17);
            this.rWithOwnShippingOptions.TabIndex = 1;
            this.rWithOwnShippingOptions.TabStop = true;
            this.rWithOwnShippingOptions.Text = "Nur Inland";
            this.rWithOwnShippingOptions.UseVisualStyleBackColor = true;
            this.rWithOwnShippingOptions.CheckedChanged += new System.EventHandler(this.oRadiobuttonWithShippingOptions_CheckedChanged);
            // 
            // VersanddatenZahlungsmethoden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 632);
            this.Controls.Add(this.oPaymentGroupBox);
            this.Controls.Add(this.oInternationalShippingGroupBox);
            this.Controls.Add(this.oDomesticShippingGroupBox);
            this.Controls.Add(this.oShippingTypeGroupBox);
            this.Controls.Add(this.oDialogFooter);
            this.Controls.Add(this.oDialogHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(768, 656);
            this.Name = "VersanddatenZahlungsmethoden";
            this.Text = "Versanddaten und Zahlungsmethoden";
            this.oPaymentGroupBox.ResumeLayout(false);
            this.oPaymentPanel.ResumeLayout(false);
            this.oPaymentPanel.PerformLayout();
            this.oInternationalShippingGroupBox.ResumeLayout(false);
            this.oInternationalShippingGroupBox.PerformLayout();
            this.oDomesticShippingGroupBox.ResumeLayout(false);
            this.oDomesticShippingGroupBox.PerformLayout();
            this.oShippingTypeGroupBox.ResumeLayout(false);
            this.oShippingTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private privaNix.cylatroDialogHeader oDialogHeader;
        private privaNix.cylatroDialogFooter oDialogFooter;
        private privaNix.cylatroGroupBox oPaymentGroupBox;
        private System.Windows.Forms.Panel oPaymentPanel;
        private System.Windows.Forms.TableLayoutPanel oPaymentTableLayoutPanel;
        private privaNix.cylatroGroupBox oInternationalShippingGroupBox;
        private talteNor.cylatroListViewEx.cylatroListViewEx oInternationalShippingLocationsListView1;
        private talteNor.cylatroListViewEx.cylatroListViewEx oShippingLocationsListView3;
        private talteNor.cylatroListViewEx.cylatroListViewEx oShippingLocationsListView2;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox oServiceComboBoxForInternationalZoneShipping;
        private talteNor.cylatroTextBox oSecondInternationalAdditionalServiceFeeBox;
        private talteNor.cylatroTextBox oInternationalServiceAdditionalFeeBox;
        private talteNor.cylatroTextBox oThirdInternationalAdditionalServiceFeeBox;
        private privaNix.cylatroLabel oInternationalAdditionalCostLabel;
        private talteNor.cylatroTextBox oThirdInternationalServiceFeeBox;
        private talteNor.cylatroTextBox oSecondInternationalServiceFeeBox;
        private talteNor.cylatroTextBox oInternationalServiceFeeBox;
        private privaNix.cylatroLabel oThirdInternationalLocationsLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox oThirdInternationalServiceComboBox;
        private privaNix.cylatroLabel oSecondInternationalLocationsLabel;
        private privaNix.cylatroLabel oFirstInternationalLocationsLabel;
        private privaNix.cylatroLabel oInternationalCostLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox oSecondInternationalServiceComboBox;
        private privaNix.cylatroGroupBox oDomesticShippingGroupBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox oFirstServiceComboBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox oSecondServiceComboBox;
        private privaNix.cylatroLabel oDomesticAdditionalCostLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox oThirdServiceComboBox;
        private talteNor.cylatroTextBox oThirdServiceAdditionalFeeBox;
        private talteNor.cylatroTextBox oThirdServiceFeeBox;
        private talteNor.cylatroTextBox oSecondServiceAdditionalFeeBox;
        private talteNor.cylatroTextBox oSecondServiceFeeBox;
        private talteNor.cylatroTextBox oFirstServiceFeeBox;
        private talteNor.cylatroTextBox oFirstServiceAdditionalFeeBox;
        private privaNix.cylatroLabel oDomesticCostLabel;
        private privaNix.cylatroGroupBox oShippingTypeGroupBox;
        private talteNor.cylatroListViewEx.cylatroListViewEx oShippingLocationsListView;
        private System.Windows.Forms.RadioButton rWithoutShippingOptions;
        private System.Windows.Forms.RadioButton rWithInternationalOwnShippingOptions;
        private System.Windows.Forms.RadioButton rWithOwnShippingOptions;
        private System.Windows.Forms.CheckBox oCheckboxPickup;
    }
}
