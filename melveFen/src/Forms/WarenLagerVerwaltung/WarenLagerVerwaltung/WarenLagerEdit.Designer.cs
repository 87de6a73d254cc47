using System.Windows.Forms;
namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    public partial class WarenLagerEdit : talteNor.cylatroForm.cylatroForm
    {
        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerEdit));
			this.dialogHeader = new privaNix.cylatroDialogHeader();
			this.MainTabs = new privaNix.cylatroTabControl();
			this.TabMainData = new System.Windows.Forms.TabPage();
			this.ChangeableControlsParent = new System.Windows.Forms.Panel();
			this.quantityPanel = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ListLastUpdateLabel = new System.Windows.Forms.Label();
			this.ListCreateDateLabel = new System.Windows.Forms.Label();
			this.ListLastUserLabel = new System.Windows.Forms.Label();
			this.ListCreateUserLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel14 = new System.Windows.Forms.Panel();
			this.KindOfStockTextBox5 = new System.Windows.Forms.TextBox();
			this.panel13 = new System.Windows.Forms.Panel();
			this.KindOfStockTextBox4 = new System.Windows.Forms.TextBox();
			this.panel12 = new System.Windows.Forms.Panel();
			this.KindOfStockTextBox3 = new System.Windows.Forms.TextBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.KindOfStockTextBox2 = new System.Windows.Forms.TextBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.KindOfStockTextBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.CheckProvenExistenceOfProducts = new System.Windows.Forms.CheckBox();
			this.CheckNoAutoOrders = new System.Windows.Forms.CheckBox();
			this.CheckNoStockReservations = new System.Windows.Forms.CheckBox();
			this.CheckAlwaysActive = new System.Windows.Forms.CheckBox();
			this.CheckShowIfNotStockAvailable = new System.Windows.Forms.CheckBox();
			this.StockCalcTypeListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.StockPublishCalcTypeListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.StockAvailableListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.StockOrderCalcTypeListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.StockReservedCalcTypeListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.NumericHaveStock = new System.Windows.Forms.NumericUpDown();
			this.NumericStockAvailable = new System.Windows.Forms.NumericUpDown();
			this.WarnAmountNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.NumericLabelStockVisual = new System.Windows.Forms.NumericUpDown();
			this.MinBestNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.MinBestAmountCalcTypeListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.AmountCalcTypeListBox2 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.AmountCalcTypeListBox3 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.AmountCalcTypeListBox4 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.AmountCalcTypeListBox5 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.PriceGroupGroupBox = new System.Windows.Forms.Panel();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.KGAbweichungTypTextBox = new System.Windows.Forms.ComboBox();
			this.CheckKGAbweichungen = new System.Windows.Forms.CheckBox();
			this.AdjustmentsByDimensionCheckBox = new System.Windows.Forms.CheckBox();
			this.TaraCheckBox = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.ChoiceLabel5AbweichungTypTextBox = new System.Windows.Forms.ComboBox();
			this.CheckChoiceLabelIsAbweichung5 = new System.Windows.Forms.CheckBox();
			this.ChoiceLabelIsAbweichung5 = new System.Windows.Forms.CheckBox();
			this.ChoiceLabelAbweichung5 = new System.Windows.Forms.CheckBox();
			this.PzsLabel = new System.Windows.Forms.Label();
			this.WeightUnitLabel = new System.Windows.Forms.Label();
			this.SecondUnitListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.SecondUnitLabel = new System.Windows.Forms.Label();
			this.WeightUnitOfLabel = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chbxUse80DefaultContent = new privaNix.cylatroCheckBox();
			this.TareTextLabel = new System.Windows.Forms.Label();
			this.ItemDescriptionListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.LabelMeasurementUnitLabel = new System.Windows.Forms.Label();
			this.RemoteUrlLabel = new System.Windows.Forms.Label();
			this.LabelMeasurementUnitTextBox = new System.Windows.Forms.TextBox();
			this.NoteLabel = new System.Windows.Forms.Label();
			this.NoteTextBox = new System.Windows.Forms.TextBox();
			this.RemoteUrlTextTextBox = new System.Windows.Forms.TextBox();
			this.TabDocuments = new System.Windows.Forms.TabPage();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.MinimumDurabilityListbox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.SpecialConv3ListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.SpecialConvTextBox3 = new System.Windows.Forms.TextBox();
			this.SpecialConvTextBox2 = new System.Windows.Forms.TextBox();
			this.label89 = new System.Windows.Forms.Label();
			this.SpecialConvTextBox4 = new System.Windows.Forms.TextBox();
			this.SpecialConvTextBox = new System.Windows.Forms.TextBox();
			this.label85 = new System.Windows.Forms.Label();
			this.label86 = new System.Windows.Forms.Label();
			this.label87 = new System.Windows.Forms.Label();
			this.label88 = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.EuFuelEfficiencyClassTextTextBox = new System.Windows.Forms.TextBox();
			this.label97 = new System.Windows.Forms.Label();
			this.label98 = new System.Windows.Forms.Label();
			this.EuFuelEfficiencyClassImageUrlTextBox = new System.Windows.Forms.TextBox();
			this.EuFuelEfficiencyClassUrlTextBox = new System.Windows.Forms.TextBox();
			this.TextBoxEuEnergieKlassenImageUrl = new System.Windows.Forms.TextBox();
			this.label94 = new System.Windows.Forms.Label();
			this.TextBoxEuEnergieKlassenUrl = new System.Windows.Forms.TextBox();
			this.label93 = new System.Windows.Forms.Label();
			this.TextBoxEnergieKlassenText = new System.Windows.Forms.TextBox();
			this.label95 = new System.Windows.Forms.Label();
			this.TextBoxEuEnergieKlassenText = new System.Windows.Forms.TextBox();
			this.label96 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.TabAttribute = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.CheckIsConfig = new System.Windows.Forms.CheckBox();
			this.CheckDownloadable = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.ConfigGroupLabel = new System.Windows.Forms.Label();
			this.ConfigOptionsBilder = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.ReleaseDatecheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.AttributeListBox = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.PriceDatecheckBox = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.PriceDateButton = new System.Windows.Forms.Button();
			this.LoadReleaseDateButton = new System.Windows.Forms.Button();
			this.checkBox11 = new System.Windows.Forms.CheckBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.AttributeTransferPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.CheckFillWithLink1Url = new System.Windows.Forms.CheckBox();
			this.CheckZeigeWeitereLink2Eigenschaften = new System.Windows.Forms.CheckBox();
			this.TabProducts = new System.Windows.Forms.TabPage();
			this.ProductsListView = new talteNor.cylatroListViewEx.cylatroListViewEx();
			this.EditAttachmentsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStrip1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TabAttachments = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.label11 = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.checkBox12 = new System.Windows.Forms.CheckBox();
			this.checkBox13 = new System.Windows.Forms.CheckBox();
			this.checkBox14 = new System.Windows.Forms.CheckBox();
			this.checkBox15 = new System.Windows.Forms.CheckBox();
			this.checkBox16 = new System.Windows.Forms.CheckBox();
			this.checkBox17 = new System.Windows.Forms.CheckBox();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.checkBox18 = new System.Windows.Forms.CheckBox();
			this.checkBox19 = new System.Windows.Forms.CheckBox();
			this.checkBox20 = new System.Windows.Forms.CheckBox();
			this.checkBox21 = new System.Windows.Forms.CheckBox();
			this.checkBox22 = new System.Windows.Forms.CheckBox();
			this.checkBox23 = new System.Windows.Forms.CheckBox();
			this.checkBox24 = new System.Windows.Forms.CheckBox();
			this.checkBox25 = new System.Windows.Forms.CheckBox();
			this.TaskTabPage = new System.Windows.Forms.TabPage();
			this.ButtonRefreshCalculationPreview = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.StatussbarControl = new privaNix.cylatroDialogFooter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.MainTabs.SuspendLayout();
			this.TabMainData.SuspendLayout();
			this.ChangeableControlsParent.SuspendLayout();
			this.quantityPanel.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericHaveStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericStockAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WarnAmountNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericLabelStockVisual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MinBestNumericUpDown)).BeginInit();
			this.PriceGroupGroupBox.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.TabDocuments.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.TabAttribute.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.AttributeTransferPanel.SuspendLayout();
			this.TabProducts.SuspendLayout();
			this.EditAttachmentsMenu.SuspendLayout();
			this.TabAttachments.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.groupBox21.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			// 
			// dialogHeader
			// 
			this.dialogHeader.BackColor = System.Drawing.Color.White;
			this.dialogHeader.Description = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707020);
			this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.dialogHeader.HelpImage = null;
			this.dialogHeader.HelpText = "";
			this.dialogHeader.HelpUrl = "";
			this.dialogHeader.Location = new System.Drawing.Point(0, 0);
			this.dialogHeader.Margin = new System.Windows.Forms.Padding(0);
			this.dialogHeader.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707174);
			this.dialogHeader.Size = new System.Drawing.Size(945, 50);
			this.dialogHeader.TabIndex = 0;
			this.dialogHeader.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707196);
			this.dialogHeader.TextImage = global::melveFen.Properties.Resources.Wawi_Lager_Bearbeiten;
			this.dialogHeader.TextResourceName = "";
			// 
			// MainTabs
			// 
			this.MainTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.MainTabs.Controls.Add(this.TabMainData);
			this.MainTabs.Controls.Add(this.TabDocuments);
			this.MainTabs.Controls.Add(this.TabAttribute);
			this.MainTabs.Controls.Add(this.TabProducts);
			this.MainTabs.Controls.Add(this.TabAttachments);
			this.MainTabs.Controls.Add(this.TaskTabPage);
			this.MainTabs.HoverColor = System.Drawing.Color.Empty;
			this.MainTabs.Location = new System.Drawing.Point(7, 50);
			this.MainTabs.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707252);
			this.MainTabs.SelectedColor = System.Drawing.Color.Empty;
			this.MainTabs.SelectedIndex = 0;
			this.MainTabs.Size = new System.Drawing.Size(926, 433);
			this.MainTabs.TabIndex = 1;
			this.MainTabs.Tag = "";
			this.MainTabs.TextColor = System.Drawing.Color.Empty;
			this.MainTabs.TextHoverColor = System.Drawing.Color.Empty;
			this.MainTabs.TextSelectedColor = System.Drawing.Color.Empty;
			this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.MyTabPages_SelectedIndexChanged);
			// 
			// TabMainData
			// 
			this.TabMainData.Controls.Add(this.ChangeableControlsParent);
			this.TabMainData.Controls.Add(this.groupBox1);
			this.TabMainData.Location = new System.Drawing.Point(4, 22);
			this.TabMainData.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707300);
			this.TabMainData.Padding = new System.Windows.Forms.Padding(3);
			this.TabMainData.Size = new System.Drawing.Size(918, 407);
			this.TabMainData.TabIndex = 0;
			this.TabMainData.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707334);
			this.TabMainData.UseVisualStyleBackColor = true;
			// 
			// ChangeableControlsParent
			// 
			this.ChangeableControlsParent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ChangeableControlsParent.Controls.Add(this.quantityPanel);
			this.ChangeableControlsParent.Controls.Add(this.PriceGroupGroupBox);
			this.ChangeableControlsParent.Location = new System.Drawing.Point(3, 222);
			this.ChangeableControlsParent.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707360);
			this.ChangeableControlsParent.Size = new System.Drawing.Size(909, 180);
			this.ChangeableControlsParent.TabIndex = 1;
			// 
			// quantityPanel
			// 
			this.quantityPanel.Controls.Add(this.groupBox4);
			this.quantityPanel.Controls.Add(this.groupBox3);
			this.quantityPanel.Location = new System.Drawing.Point(0, 2);
			this.quantityPanel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707384);
			this.quantityPanel.Size = new System.Drawing.Size(909, 174);
			this.quantityPanel.TabIndex = 1;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.ListLastUpdateLabel);
			this.groupBox4.Controls.Add(this.ListCreateDateLabel);
			this.groupBox4.Controls.Add(this.ListLastUserLabel);
			this.groupBox4.Controls.Add(this.ListCreateUserLabel);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Location = new System.Drawing.Point(634, 0);
			this.groupBox4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707400);
			this.groupBox4.Size = new System.Drawing.Size(275, 180);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707424);
			// 
			// ListLastUpdateLabel
			// 
			this.ListLastUpdateLabel.AutoSize = true;
			this.ListLastUpdateLabel.Font = new System.Drawing.Font(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707446), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ListLastUpdateLabel.Location = new System.Drawing.Point(64, 73);
			this.ListLastUpdateLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707478);
			this.ListLastUpdateLabel.Size = new System.Drawing.Size(82, 11);
			this.ListLastUpdateLabel.TabIndex = 1;
			this.ListLastUpdateLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707506);
			// 
			// ListCreateDateLabel
			// 
			this.ListCreateDateLabel.AutoSize = true;
			this.ListCreateDateLabel.Font = new System.Drawing.Font(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707532), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ListCreateDateLabel.Location = new System.Drawing.Point(64, 49);
			this.ListCreateDateLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707564);
			this.ListCreateDateLabel.Size = new System.Drawing.Size(82, 11);
			this.ListCreateDateLabel.TabIndex = 1;
			this.ListCreateDateLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707592);
			// 
			// ListLastUserLabel
			// 
			this.ListLastUserLabel.AutoSize = true;
			this.ListLastUserLabel.Font = new System.Drawing.Font(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707618), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ListLastUserLabel.Location = new System.Drawing.Point(64, 21);
			this.ListLastUserLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707650);
			this.ListLastUserLabel.Size = new System.Drawing.Size(82, 11);
			this.ListLastUserLabel.TabIndex = 1;
			this.ListLastUserLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707678);
			// 
			// ListCreateUserLabel
			// 
			this.ListCreateUserLabel.AutoSize = true;
			this.ListCreateUserLabel.Location = new System.Drawing.Point(6, 73);
			this.ListCreateUserLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707704);
			this.ListCreateUserLabel.Size = new System.Drawing.Size(52, 13);
			this.ListCreateUserLabel.TabIndex = 0;
			this.ListCreateUserLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707722);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 47);
			this.label2.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707746);
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707764);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 21);
			this.label1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707788);
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707806);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.tableLayoutPanel1);
			this.groupBox3.Location = new System.Drawing.Point(3, 3);
			this.groupBox3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707830);
			this.groupBox3.Size = new System.Drawing.Size(628, 180);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707860);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 5;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.panel14, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.panel13, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.panel12, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.panel11, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel10, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label5, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label6, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.label7, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.CheckProvenExistenceOfProducts, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.CheckNoAutoOrders, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.CheckNoStockReservations, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.CheckAlwaysActive, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.CheckShowIfNotStockAvailable, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.StockCalcTypeListBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.StockPublishCalcTypeListBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.StockAvailableListBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.StockOrderCalcTypeListBox, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.StockReservedCalcTypeListBox, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.NumericHaveStock, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.NumericStockAvailable, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.WarnAmountNumericUpDown, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.NumericLabelStockVisual, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.MinBestNumericUpDown, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.MinBestAmountCalcTypeListBox, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.AmountCalcTypeListBox2, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.AmountCalcTypeListBox3, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.AmountCalcTypeListBox4, 4, 4);
			this.tableLayoutPanel1.Controls.Add(this.AmountCalcTypeListBox5, 4, 5);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707886);
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(622, 161);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.KindOfStockTextBox5);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel14.Location = new System.Drawing.Point(269, 136);
			this.panel14.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707924);
			this.panel14.Size = new System.Drawing.Size(74, 22);
			this.panel14.TabIndex = 1;
			this.panel14.Resize += new System.EventHandler(this.ShowAlwaysActive_Resize_Event);
			// 
			// KindOfStockTextBox5
			// 
			this.KindOfStockTextBox5.Location = new System.Drawing.Point(22, 0);
			this.KindOfStockTextBox5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707942);
			this.KindOfStockTextBox5.Size = new System.Drawing.Size(30, 20);
			this.KindOfStockTextBox5.TabIndex = 3;
			this.KindOfStockTextBox5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707982);
			this.KindOfStockTextBox5.Validating += new System.ComponentModel.CancelEventHandler(this.OrderMinimumNumeric_Validating);
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.KindOfStockTextBox4);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel13.Location = new System.Drawing.Point(269, 109);
			this.panel13.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1707988);
			this.panel13.Size = new System.Drawing.Size(74, 21);
			this.panel13.TabIndex = 1;
			this.panel13.Resize += new System.EventHandler(this.ShowAlwaysActive_Resize_Event);
			// 
			// KindOfStockTextBox4
			// 
			this.KindOfStockTextBox4.Location = new System.Drawing.Point(22, 0);
			this.KindOfStockTextBox4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708006);
			this.KindOfStockTextBox4.Size = new System.Drawing.Size(30, 20);
			this.KindOfStockTextBox4.TabIndex = 3;
			this.KindOfStockTextBox4.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708046);
			this.KindOfStockTextBox4.Validating += new System.ComponentModel.CancelEventHandler(this.OrderMinimumNumeric_Validating);
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.KindOfStockTextBox3);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel12.Location = new System.Drawing.Point(269, 82);
			this.panel12.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708052);
			this.panel12.Size = new System.Drawing.Size(74, 21);
			this.panel12.TabIndex = 1;
			this.panel12.Resize += new System.EventHandler(this.ShowAlwaysActive_Resize_Event);
			// 
			// KindOfStockTextBox3
			// 
			this.KindOfStockTextBox3.Location = new System.Drawing.Point(22, 0);
			this.KindOfStockTextBox3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708070);
			this.KindOfStockTextBox3.Size = new System.Drawing.Size(30, 20);
			this.KindOfStockTextBox3.TabIndex = 3;
			this.KindOfStockTextBox3.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708110);
			this.KindOfStockTextBox3.Validating += new System.ComponentModel.CancelEventHandler(this.OrderMinimumNumeric_Validating);
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.KindOfStockTextBox2);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel11.Location = new System.Drawing.Point(269, 55);
			this.panel11.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708116);
			this.panel11.Size = new System.Drawing.Size(74, 21);
			this.panel11.TabIndex = 1;
			this.panel11.Resize += new System.EventHandler(this.ShowAlwaysActive_Resize_Event);
			// 
			// KindOfStockTextBox2
			// 
			this.KindOfStockTextBox2.Location = new System.Drawing.Point(22, 0);
			this.KindOfStockTextBox2.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708134);
			this.KindOfStockTextBox2.Size = new System.Drawing.Size(30, 20);
			this.KindOfStockTextBox2.TabIndex = 3;
			this.KindOfStockTextBox2.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708174);
			this.KindOfStockTextBox2.Validating += new System.ComponentModel.CancelEventHandler(this.OrderMinimumNumeric_Validating);
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.KindOfStockTextBox1);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(269, 28);
			this.panel10.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708180);
			this.panel10.Size = new System.Drawing.Size(74, 21);
			this.panel10.TabIndex = 1;
			this.panel10.Resize += new System.EventHandler(this.ShowAlwaysActive_Resize_Event);
			// 
			// KindOfStockTextBox1
			// 
			this.KindOfStockTextBox1.Location = new System.Drawing.Point(22, 0);
			this.KindOfStockTextBox1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708198);
			this.KindOfStockTextBox1.Size = new System.Drawing.Size(30, 20);
			this.KindOfStockTextBox1.TabIndex = 3;
			this.KindOfStockTextBox1.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708238);
			this.KindOfStockTextBox1.Validating += new System.ComponentModel.CancelEventHandler(this.OrderMinimumNumeric_Validating);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708244);
			this.label4.Size = new System.Drawing.Size(64, 23);
			this.label4.TabIndex = 0;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(73, 0);
			this.label3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708260);
			this.label3.Size = new System.Drawing.Size(92, 23);
			this.label3.TabIndex = 0;
			this.label3.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708276);
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(269, 0);
			this.label5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708294);
			this.label5.Size = new System.Drawing.Size(74, 23);
			this.label5.TabIndex = 0;
			this.label5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708310);
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(349, 0);
			this.label6.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708338);
			this.label6.Size = new System.Drawing.Size(74, 23);
			this.label6.TabIndex = 0;
			this.label6.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708354);
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(429, 0);
			this.label7.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708368);
			this.label7.Size = new System.Drawing.Size(92, 23);
			this.label7.TabIndex = 0;
			this.label7.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708386);
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CheckProvenExistenceOfProducts
			// 
			this.CheckProvenExistenceOfProducts.AutoSize = true;
			this.CheckProvenExistenceOfProducts.Dock = System.Windows.Forms.DockStyle.Right;
			this.CheckProvenExistenceOfProducts.Location = new System.Drawing.Point(3, 28);
			this.CheckProvenExistenceOfProducts.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708422);
			this.CheckProvenExistenceOfProducts.Size = new System.Drawing.Size(64, 21);
			this.CheckProvenExistenceOfProducts.TabIndex = 1;
			this.CheckProvenExistenceOfProducts.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708448);
			this.CheckProvenExistenceOfProducts.UseVisualStyleBackColor = true;
			this.CheckProvenExistenceOfProducts.CheckedChanged += new System.EventHandler(this.KindOfStockCheckBox_CheckedChanged);
			// 
			// CheckNoAutoOrders
			// 
			this.CheckNoAutoOrders.AutoSize = true;
			this.CheckNoAutoOrders.Dock = System.Windows.Forms.DockStyle.Right;
			this.CheckNoAutoOrders.Location = new System.Drawing.Point(3, 55);
			this.CheckNoAutoOrders.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708470);
			this.CheckNoAutoOrders.Size = new System.Drawing.Size(64, 21);
			this.CheckNoAutoOrders.TabIndex = 1;
			this.CheckNoAutoOrders.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708496);
			this.CheckNoAutoOrders.UseVisualStyleBackColor = true;
			this.CheckNoAutoOrders.CheckedChanged += new System.EventHandler(this.KindOfStockCheckBox_CheckedChanged);
			// 
			// CheckNoStockReservations
			// 
			this.CheckNoStockReservations.AutoSize = true;
			this.CheckNoStockReservations.Dock = System.Windows.Forms.DockStyle.Right;
			this.CheckNoStockReservations.Location = new System.Drawing.Point(3, 82);
			this.CheckNoStockReservations.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708518);
			this.CheckNoStockReservations.Size = new System.Drawing.Size(64, 21);
			this.CheckNoStockReservations.TabIndex = 1;
			this.CheckNoStockReservations.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708544);
			this.CheckNoStockReservations.UseVisualStyleBackColor = true;
			this.CheckNoStockReservations.CheckedChanged += new System.EventHandler(this.KindOfStockCheckBox_CheckedChanged);
			// 
			// CheckAlwaysActive
			// 
			this.CheckAlwaysActive.AutoSize = true;
			this.CheckAlwaysActive.Dock = System.Windows.Forms.DockStyle.Right;
			this.CheckAlwaysActive.Location = new System.Drawing.Point(3, 109);
			this.CheckAlwaysActive.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708566);
			this.CheckAlwaysActive.Size = new System.Drawing.Size(64, 21);
			this.CheckAlwaysActive.TabIndex = 1;
			this.CheckAlwaysActive.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708592);
			this.CheckAlwaysActive.UseVisualStyleBackColor = true;
			this.CheckAlwaysActive.CheckedChanged += new System.EventHandler(this.KindOfStockCheckBox_CheckedChanged);
			// 
			// CheckShowIfNotStockAvailable
			// 
			this.CheckShowIfNotStockAvailable.AutoSize = true;
			this.CheckShowIfNotStockAvailable.Dock = System.Windows.Forms.DockStyle.Right;
			this.CheckShowIfNotStockAvailable.Location = new System.Drawing.Point(3, 136);
			this.CheckShowIfNotStockAvailable.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708614);
			this.CheckShowIfNotStockAvailable.Size = new System.Drawing.Size(64, 22);
			this.CheckShowIfNotStockAvailable.TabIndex = 1;
			this.CheckShowIfNotStockAvailable.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708640);
			this.CheckShowIfNotStockAvailable.UseVisualStyleBackColor = true;
			this.CheckShowIfNotStockAvailable.CheckedChanged += new System.EventHandler(this.KindOfStockCheckBox_CheckedChanged);
			// 
			// StockCalcTypeListBox
			// 
			this.StockCalcTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StockCalcTypeListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.StockCalcTypeListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StockCalcTypeListBox.FormattingEnabled = true;
			this.StockCalcTypeListBox.ItemHeight = 17;
			this.StockCalcTypeListBox.ListViewEx = null;
			this.StockCalcTypeListBox.Location = new System.Drawing.Point(73, 28);
			this.StockCalcTypeListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708662);
			this.StockCalcTypeListBox.Size = new System.Drawing.Size(190, 23);
			this.StockCalcTypeListBox.TabIndex = 2;
			this.StockCalcTypeListBox.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// StockPublishCalcTypeListBox
			// 
			this.StockPublishCalcTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StockPublishCalcTypeListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.StockPublishCalcTypeListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StockPublishCalcTypeListBox.FormattingEnabled = true;
			this.StockPublishCalcTypeListBox.ItemHeight = 17;
			this.StockPublishCalcTypeListBox.ListViewEx = null;
			this.StockPublishCalcTypeListBox.Location = new System.Drawing.Point(73, 55);
			this.StockPublishCalcTypeListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708692);
			this.StockPublishCalcTypeListBox.Size = new System.Drawing.Size(190, 23);
			this.StockPublishCalcTypeListBox.TabIndex = 2;
			this.StockPublishCalcTypeListBox.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// StockAvailableListBox
			// 
			this.StockAvailableListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StockAvailableListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.StockAvailableListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StockAvailableListBox.FormattingEnabled = true;
			this.StockAvailableListBox.ItemHeight = 17;
			this.StockAvailableListBox.ListViewEx = null;
			this.StockAvailableListBox.Location = new System.Drawing.Point(73, 82);
			this.StockAvailableListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708722);
			this.StockAvailableListBox.Size = new System.Drawing.Size(190, 23);
			this.StockAvailableListBox.TabIndex = 2;
			this.StockAvailableListBox.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// StockOrderCalcTypeListBox
			// 
			this.StockOrderCalcTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StockOrderCalcTypeListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.StockOrderCalcTypeListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StockOrderCalcTypeListBox.FormattingEnabled = true;
			this.StockOrderCalcTypeListBox.ItemHeight = 17;
			this.StockOrderCalcTypeListBox.ListViewEx = null;
			this.StockOrderCalcTypeListBox.Location = new System.Drawing.Point(73, 109);
			this.StockOrderCalcTypeListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708752);
			this.StockOrderCalcTypeListBox.Size = new System.Drawing.Size(190, 23);
			this.StockOrderCalcTypeListBox.TabIndex = 2;
			this.StockOrderCalcTypeListBox.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// StockReservedCalcTypeListBox
			// 
			this.StockReservedCalcTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StockReservedCalcTypeListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.StockReservedCalcTypeListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StockReservedCalcTypeListBox.FormattingEnabled = true;
			this.StockReservedCalcTypeListBox.ItemHeight = 17;
			this.StockReservedCalcTypeListBox.ListViewEx = null;
			this.StockReservedCalcTypeListBox.Location = new System.Drawing.Point(73, 136);
			this.StockReservedCalcTypeListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708782);
			this.StockReservedCalcTypeListBox.Size = new System.Drawing.Size(190, 23);
			this.StockReservedCalcTypeListBox.TabIndex = 2;
			this.StockReservedCalcTypeListBox.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// NumericHaveStock
			// 
			this.NumericHaveStock.Location = new System.Drawing.Point(349, 28);
			this.NumericHaveStock.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.NumericHaveStock.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumericHaveStock.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708812);
			this.NumericHaveStock.Size = new System.Drawing.Size(74, 20);
			this.NumericHaveStock.TabIndex = 4;
			this.NumericHaveStock.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumericHaveStock.ValueChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// NumericStockAvailable
			// 
			this.NumericStockAvailable.Location = new System.Drawing.Point(349, 55);
			this.NumericStockAvailable.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.NumericStockAvailable.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumericStockAvailable.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708842);
			this.NumericStockAvailable.Size = new System.Drawing.Size(74, 20);
			this.NumericStockAvailable.TabIndex = 4;
			this.NumericStockAvailable.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumericStockAvailable.ValueChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// WarnAmountNumericUpDown
			// 
			this.WarnAmountNumericUpDown.Location = new System.Drawing.Point(349, 82);
			this.WarnAmountNumericUpDown.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.WarnAmountNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.WarnAmountNumericUpDown.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708872);
			this.WarnAmountNumericUpDown.Size = new System.Drawing.Size(74, 20);
			this.WarnAmountNumericUpDown.TabIndex = 4;
			this.WarnAmountNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.WarnAmountNumericUpDown.ValueChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// NumericLabelStockVisual
			// 
			this.NumericLabelStockVisual.Location = new System.Drawing.Point(349, 109);
			this.NumericLabelStockVisual.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.NumericLabelStockVisual.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumericLabelStockVisual.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708902);
			this.NumericLabelStockVisual.Size = new System.Drawing.Size(74, 20);
			this.NumericLabelStockVisual.TabIndex = 4;
			this.NumericLabelStockVisual.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumericLabelStockVisual.ValueChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// MinBestNumericUpDown
			// 
			this.MinBestNumericUpDown.Location = new System.Drawing.Point(349, 136);
			this.MinBestNumericUpDown.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
			this.MinBestNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.MinBestNumericUpDown.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708932);
			this.MinBestNumericUpDown.Size = new System.Drawing.Size(74, 20);
			this.MinBestNumericUpDown.TabIndex = 4;
			this.MinBestNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.MinBestNumericUpDown.ValueChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// MinBestAmountCalcTypeListBox
			// 
			this.MinBestAmountCalcTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MinBestAmountCalcTypeListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.MinBestAmountCalcTypeListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MinBestAmountCalcTypeListBox.FormattingEnabled = true;
			this.MinBestAmountCalcTypeListBox.ItemHeight = 17;
			this.MinBestAmountCalcTypeListBox.ListViewEx = null;
			this.MinBestAmountCalcTypeListBox.Location = new System.Drawing.Point(429, 28);
			this.MinBestAmountCalcTypeListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1708962);
			this.MinBestAmountCalcTypeListBox.Size = new System.Drawing.Size(190, 23);
			this.MinBestAmountCalcTypeListBox.TabIndex = 2;
			this.MinBestAmountCalcTypeListBox.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// AmountCalcTypeListBox2
			// 
			this.AmountCalcTypeListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AmountCalcTypeListBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.AmountCalcTypeListBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AmountCalcTypeListBox2.FormattingEnabled = true;
			this.AmountCalcTypeListBox2.ItemHeight = 17;
			this.AmountCalcTypeListBox2.ListViewEx = null;
			this.AmountCalcTypeListBox2.Location = new System.Drawing.Point(429, 55);
			this.AmountCalcTypeListBox2.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709002);
			this.AmountCalcTypeListBox2.Size = new System.Drawing.Size(190, 23);
			this.AmountCalcTypeListBox2.TabIndex = 2;
			this.AmountCalcTypeListBox2.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// AmountCalcTypeListBox3
			// 
			this.AmountCalcTypeListBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AmountCalcTypeListBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.AmountCalcTypeListBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AmountCalcTypeListBox3.FormattingEnabled = true;
			this.AmountCalcTypeListBox3.ItemHeight = 17;
			this.AmountCalcTypeListBox3.ListViewEx = null;
			this.AmountCalcTypeListBox3.Location = new System.Drawing.Point(429, 82);
			this.AmountCalcTypeListBox3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709042);
			this.AmountCalcTypeListBox3.Size = new System.Drawing.Size(190, 23);
			this.AmountCalcTypeListBox3.TabIndex = 2;
			this.AmountCalcTypeListBox3.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// AmountCalcTypeListBox4
			// 
			this.AmountCalcTypeListBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AmountCalcTypeListBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.AmountCalcTypeListBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AmountCalcTypeListBox4.FormattingEnabled = true;
			this.AmountCalcTypeListBox4.ItemHeight = 17;
			this.AmountCalcTypeListBox4.ListViewEx = null;
			this.AmountCalcTypeListBox4.Location = new System.Drawing.Point(429, 109);
			this.AmountCalcTypeListBox4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709082);
			this.AmountCalcTypeListBox4.Size = new System.Drawing.Size(190, 23);
			this.AmountCalcTypeListBox4.TabIndex = 2;
			this.AmountCalcTypeListBox4.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// AmountCalcTypeListBox5
			// 
			this.AmountCalcTypeListBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AmountCalcTypeListBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.AmountCalcTypeListBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AmountCalcTypeListBox5.FormattingEnabled = true;
			this.AmountCalcTypeListBox5.ItemHeight = 17;
			this.AmountCalcTypeListBox5.ListViewEx = null;
			this.AmountCalcTypeListBox5.Location = new System.Drawing.Point(429, 136);
			this.AmountCalcTypeListBox5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709122);
			this.AmountCalcTypeListBox5.Size = new System.Drawing.Size(190, 23);
			this.AmountCalcTypeListBox5.TabIndex = 2;
			this.AmountCalcTypeListBox5.SelectedIndexChanged += new System.EventHandler(this.SelectionListBoxKindOfStock_SelectedIndexChanged);
			// 
			// PriceGroupGroupBox
			// 
			this.PriceGroupGroupBox.Controls.Add(this.groupBox11);
			this.PriceGroupGroupBox.Location = new System.Drawing.Point(3, 3);
			this.PriceGroupGroupBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709162);
			this.PriceGroupGroupBox.Size = new System.Drawing.Size(909, 174);
			this.PriceGroupGroupBox.TabIndex = 0;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.tableLayoutPanel4);
			this.groupBox11.Controls.Add(this.WeightUnitLabel);
			this.groupBox11.Controls.Add(this.SecondUnitListBox);
			this.groupBox11.Controls.Add(this.SecondUnitLabel);
			this.groupBox11.Controls.Add(this.WeightUnitOfLabel);
			this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox11.Location = new System.Drawing.Point(0, 0);
			this.groupBox11.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709194);
			this.groupBox11.Size = new System.Drawing.Size(909, 174);
			this.groupBox11.TabIndex = 31;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709224);
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(this.groupBox8, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.groupBox5, 1, 0);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(9, 93);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709326);
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(587, 76);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.KGAbweichungTypTextBox);
			this.groupBox8.Controls.Add(this.CheckKGAbweichungen);
			this.groupBox8.Controls.Add(this.AdjustmentsByDimensionCheckBox);
			this.groupBox8.Controls.Add(this.TaraCheckBox);
			this.groupBox8.Controls.Add(this.pictureBox1);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(3, 3);
			this.groupBox8.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709350);
			this.groupBox8.Size = new System.Drawing.Size(287, 70);
			this.groupBox8.TabIndex = 0;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709382);
			// 
			// KGAbweichungTypTextBox
			// 
			this.KGAbweichungTypTextBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.KGAbweichungTypTextBox.FormattingEnabled = true;
			this.KGAbweichungTypTextBox.Location = new System.Drawing.Point(62, 16);
			this.KGAbweichungTypTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709426);
			this.KGAbweichungTypTextBox.Size = new System.Drawing.Size(219, 21);
			this.KGAbweichungTypTextBox.TabIndex = 3;
			// 
			// CheckKGAbweichungen
			// 
			this.CheckKGAbweichungen.AutoSize = true;
			this.CheckKGAbweichungen.Location = new System.Drawing.Point(9, 45);
			this.CheckKGAbweichungen.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709476);
			this.CheckKGAbweichungen.Size = new System.Drawing.Size(55, 17);
			this.CheckKGAbweichungen.TabIndex = 2;
			this.CheckKGAbweichungen.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709518);
			this.CheckKGAbweichungen.UseVisualStyleBackColor = true;
			// 
			// AdjustmentsByDimensionCheckBox
			// 
			this.AdjustmentsByDimensionCheckBox.AutoSize = true;
			this.AdjustmentsByDimensionCheckBox.Location = new System.Drawing.Point(82, 45);
			this.AdjustmentsByDimensionCheckBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709532);
			this.AdjustmentsByDimensionCheckBox.Size = new System.Drawing.Size(43, 17);
			this.AdjustmentsByDimensionCheckBox.TabIndex = 2;
			this.AdjustmentsByDimensionCheckBox.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709570);
			this.AdjustmentsByDimensionCheckBox.UseVisualStyleBackColor = true;
			// 
			// TaraCheckBox
			// 
			this.TaraCheckBox.AutoSize = true;
			this.TaraCheckBox.Location = new System.Drawing.Point(143, 45);
			this.TaraCheckBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709580);
			this.TaraCheckBox.Size = new System.Drawing.Size(55, 17);
			this.TaraCheckBox.TabIndex = 2;
			this.TaraCheckBox.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709620);
			this.TaraCheckBox.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.AutoSize = true;
			this.pictureBox1.Location = new System.Drawing.Point(6, 19);
			this.pictureBox1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709636);
			this.pictureBox1.Size = new System.Drawing.Size(50, 13);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709654);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.ChoiceLabel5AbweichungTypTextBox);
			this.groupBox5.Controls.Add(this.CheckChoiceLabelIsAbweichung5);
			this.groupBox5.Controls.Add(this.ChoiceLabelIsAbweichung5);
			this.groupBox5.Controls.Add(this.ChoiceLabelAbweichung5);
			this.groupBox5.Controls.Add(this.PzsLabel);
			this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox5.Location = new System.Drawing.Point(296, 3);
			this.groupBox5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709676);
			this.groupBox5.Size = new System.Drawing.Size(288, 70);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709720);
			// 
			// ChoiceLabel5AbweichungTypTextBox
			// 
			this.ChoiceLabel5AbweichungTypTextBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ChoiceLabel5AbweichungTypTextBox.FormattingEnabled = true;
			this.ChoiceLabel5AbweichungTypTextBox.Location = new System.Drawing.Point(63, 16);
			this.ChoiceLabel5AbweichungTypTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709778);
			this.ChoiceLabel5AbweichungTypTextBox.Size = new System.Drawing.Size(219, 21);
			this.ChoiceLabel5AbweichungTypTextBox.TabIndex = 8;
			// 
			// CheckChoiceLabelIsAbweichung5
			// 
			this.CheckChoiceLabelIsAbweichung5.AutoSize = true;
			this.CheckChoiceLabelIsAbweichung5.Location = new System.Drawing.Point(10, 45);
			this.CheckChoiceLabelIsAbweichung5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709840);
			this.CheckChoiceLabelIsAbweichung5.Size = new System.Drawing.Size(55, 17);
			this.CheckChoiceLabelIsAbweichung5.TabIndex = 5;
			this.CheckChoiceLabelIsAbweichung5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709876);
			this.CheckChoiceLabelIsAbweichung5.UseVisualStyleBackColor = true;
			// 
			// ChoiceLabelIsAbweichung5
			// 
			this.ChoiceLabelIsAbweichung5.AutoSize = true;
			this.ChoiceLabelIsAbweichung5.Location = new System.Drawing.Point(83, 45);
			this.ChoiceLabelIsAbweichung5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709890);
			this.ChoiceLabelIsAbweichung5.Size = new System.Drawing.Size(43, 17);
			this.ChoiceLabelIsAbweichung5.TabIndex = 6;
			this.ChoiceLabelIsAbweichung5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709922);
			this.ChoiceLabelIsAbweichung5.UseVisualStyleBackColor = true;
			// 
			// ChoiceLabelAbweichung5
			// 
			this.ChoiceLabelAbweichung5.AutoSize = true;
			this.ChoiceLabelAbweichung5.Location = new System.Drawing.Point(144, 45);
			this.ChoiceLabelAbweichung5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709932);
			this.ChoiceLabelAbweichung5.Size = new System.Drawing.Size(55, 17);
			this.ChoiceLabelAbweichung5.TabIndex = 7;
			this.ChoiceLabelAbweichung5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709966);
			this.ChoiceLabelAbweichung5.UseVisualStyleBackColor = true;
			// 
			// PzsLabel
			// 
			this.PzsLabel.AutoSize = true;
			this.PzsLabel.Location = new System.Drawing.Point(7, 19);
			this.PzsLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709982);
			this.PzsLabel.Size = new System.Drawing.Size(50, 13);
			this.PzsLabel.TabIndex = 3;
			this.PzsLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1709998);
			// 
			// WeightUnitLabel
			// 
			this.WeightUnitLabel.AutoSize = true;
			this.WeightUnitLabel.Location = new System.Drawing.Point(6, 19);
			this.WeightUnitLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710020);
			this.WeightUnitLabel.Size = new System.Drawing.Size(110, 13);
			this.WeightUnitLabel.TabIndex = 0;
			this.WeightUnitLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710038);
			// 
			// SecondUnitListBox
			// 
			this.SecondUnitListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.SecondUnitListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SecondUnitListBox.FormattingEnabled = true;
			this.SecondUnitListBox.ItemHeight = 17;
			this.SecondUnitListBox.ListViewEx = null;
			this.SecondUnitListBox.Location = new System.Drawing.Point(322, 46);
			this.SecondUnitListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710086);
			this.SecondUnitListBox.Size = new System.Drawing.Size(273, 23);
			this.SecondUnitListBox.TabIndex = 1;
			// 
			// SecondUnitLabel
			// 
			this.SecondUnitLabel.AutoSize = true;
			this.SecondUnitLabel.Location = new System.Drawing.Point(6, 49);
			this.SecondUnitLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710120);
			this.SecondUnitLabel.Size = new System.Drawing.Size(91, 13);
			this.SecondUnitLabel.TabIndex = 0;
			this.SecondUnitLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710156);
			// 
			// WeightUnitOfLabel
			// 
			this.WeightUnitOfLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.WeightUnitOfLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.WeightUnitOfLabel.Enabled = false;
			this.WeightUnitOfLabel.FormattingEnabled = true;
			this.WeightUnitOfLabel.ItemHeight = 17;
			this.WeightUnitOfLabel.ListViewEx = null;
			this.WeightUnitOfLabel.Location = new System.Drawing.Point(322, 17);
			this.WeightUnitOfLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710190);
			this.WeightUnitOfLabel.Size = new System.Drawing.Size(273, 23);
			this.WeightUnitOfLabel.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.chbxUse80DefaultContent);
			this.groupBox1.Controls.Add(this.TareTextLabel);
			this.groupBox1.Controls.Add(this.ItemDescriptionListBox);
			this.groupBox1.Controls.Add(this.LabelMeasurementUnitLabel);
			this.groupBox1.Controls.Add(this.RemoteUrlLabel);
			this.groupBox1.Controls.Add(this.LabelMeasurementUnitTextBox);
			this.groupBox1.Controls.Add(this.NoteLabel);
			this.groupBox1.Controls.Add(this.NoteTextBox);
			this.groupBox1.Controls.Add(this.RemoteUrlTextTextBox);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710246);
			this.groupBox1.Size = new System.Drawing.Size(909, 213);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710272);
			// 
			// chbxUse80DefaultContent
			// 
			this.chbxUse80DefaultContent.AutoSize = true;
			this.chbxUse80DefaultContent.Location = new System.Drawing.Point(9, 187);
			this.chbxUse80DefaultContent.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710296);
			this.chbxUse80DefaultContent.SaveStatus = default(privaNix.cylatroCheckBoxSaveTarget);
			this.chbxUse80DefaultContent.Size = new System.Drawing.Size(181, 17);
			this.chbxUse80DefaultContent.TabIndex = 11;
			this.chbxUse80DefaultContent.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710338);
			this.chbxUse80DefaultContent.UncheckOnDisable = false;
			this.chbxUse80DefaultContent.UseVisualStyleBackColor = true;
			// 
			// TareTextLabel
			// 
			this.TareTextLabel.AutoSize = true;
			this.TareTextLabel.Location = new System.Drawing.Point(438, 16);
			this.TareTextLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710406);
			this.TareTextLabel.Size = new System.Drawing.Size(111, 13);
			this.TareTextLabel.TabIndex = 7;
			this.TareTextLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710422);
			// 
			// ItemDescriptionListBox
			// 
			this.ItemDescriptionListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ItemDescriptionListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ItemDescriptionListBox.FormattingEnabled = true;
			this.ItemDescriptionListBox.ItemHeight = 17;
			this.ItemDescriptionListBox.ListViewEx = null;
			this.ItemDescriptionListBox.Location = new System.Drawing.Point(440, 34);
			this.ItemDescriptionListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710466);
			this.ItemDescriptionListBox.Size = new System.Drawing.Size(156, 23);
			this.ItemDescriptionListBox.TabIndex = 8;
			this.ItemDescriptionListBox.SelectedIndexChanged += new System.EventHandler(this.ItemDescriptionListBox_SelectedIndexChanged);
			// 
			// LabelMeasurementUnitLabel
			// 
			this.LabelMeasurementUnitLabel.AutoSize = true;
			this.LabelMeasurementUnitLabel.Location = new System.Drawing.Point(6, 16);
			this.LabelMeasurementUnitLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710500);
			this.LabelMeasurementUnitLabel.Size = new System.Drawing.Size(48, 13);
			this.LabelMeasurementUnitLabel.TabIndex = 3;
			this.LabelMeasurementUnitLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710516);
			// 
			// RemoteUrlLabel
			// 
			this.RemoteUrlLabel.AutoSize = true;
			this.RemoteUrlLabel.Location = new System.Drawing.Point(288, 16);
			this.RemoteUrlLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710536);
			this.RemoteUrlLabel.Size = new System.Drawing.Size(49, 13);
			this.RemoteUrlLabel.TabIndex = 5;
			this.RemoteUrlLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710552);
			// 
			// LabelMeasurementUnitTextBox
			// 
			this.LabelMeasurementUnitTextBox.Location = new System.Drawing.Point(9, 34);
			this.LabelMeasurementUnitTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710576);
			this.LabelMeasurementUnitTextBox.Size = new System.Drawing.Size(276, 20);
			this.LabelMeasurementUnitTextBox.TabIndex = 4;
			// 
			// NoteLabel
			// 
			this.NoteLabel.AutoSize = true;
			this.NoteLabel.Location = new System.Drawing.Point(6, 55);
			this.NoteLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710592);
			this.NoteLabel.Size = new System.Drawing.Size(72, 13);
			this.NoteLabel.TabIndex = 9;
			this.NoteLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710608);
			// 
			// NoteTextBox
			// 
			this.NoteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.NoteTextBox.Location = new System.Drawing.Point(9, 72);
			this.NoteTextBox.Multiline = true;
			this.NoteTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710636);
			this.NoteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.NoteTextBox.Size = new System.Drawing.Size(892, 105);
			this.NoteTextBox.TabIndex = 10;
			// 
			// RemoteUrlTextTextBox
			// 
			this.RemoteUrlTextTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.RemoteUrlTextTextBox.Location = new System.Drawing.Point(291, 34);
			this.RemoteUrlTextTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710668);
			this.RemoteUrlTextTextBox.Size = new System.Drawing.Size(144, 20);
			this.RemoteUrlTextTextBox.TabIndex = 6;
			// 
			// TabDocuments
			// 
			this.TabDocuments.Controls.Add(this.groupBox12);
			this.TabDocuments.Controls.Add(this.groupBox15);
			this.TabDocuments.Controls.Add(this.groupBox16);
			this.TabDocuments.Location = new System.Drawing.Point(4, 22);
			this.TabDocuments.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710690);
			this.TabDocuments.Padding = new System.Windows.Forms.Padding(3);
			this.TabDocuments.Size = new System.Drawing.Size(918, 407);
			this.TabDocuments.TabIndex = 1;
			this.TabDocuments.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710716);
            this.TabDocuments.UseVisualStyleBackColor = true;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.MinimumDurabilityListbox);
			this.groupBox12.Location = new System.Drawing.Point(440, 228);
			this.groupBox12.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710738);
			this.groupBox12.Size = new System.Drawing.Size(472, 173);
			this.groupBox12.TabIndex = 43;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710760);
			// 
			// MinimumDurabilityListbox
			// 
			this.MinimumDurabilityListbox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.MinimumDurabilityListbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MinimumDurabilityListbox.FormattingEnabled = true;
			this.MinimumDurabilityListbox.ItemHeight = 17;
			this.MinimumDurabilityListbox.ListViewEx = null;
			this.MinimumDurabilityListbox.Location = new System.Drawing.Point(6, 17);
			this.MinimumDurabilityListbox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710774);
			this.MinimumDurabilityListbox.Size = new System.Drawing.Size(447, 23);
			this.MinimumDurabilityListbox.TabIndex = 44;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.SpecialConv3ListBox);
			this.groupBox15.Controls.Add(this.SpecialConvTextBox3);
			this.groupBox15.Controls.Add(this.SpecialConvTextBox2);
			this.groupBox15.Controls.Add(this.label89);
			this.groupBox15.Controls.Add(this.SpecialConvTextBox4);
			this.groupBox15.Controls.Add(this.SpecialConvTextBox);
			this.groupBox15.Controls.Add(this.label85);
			this.groupBox15.Controls.Add(this.label86);
			this.groupBox15.Controls.Add(this.label87);
			this.groupBox15.Controls.Add(this.label88);
			this.groupBox15.Location = new System.Drawing.Point(440, 6);
			this.groupBox15.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710792);
			this.groupBox15.Size = new System.Drawing.Size(472, 216);
			this.groupBox15.TabIndex = 37;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710814);
			// 
			// SpecialConv3ListBox
			// 
			this.SpecialConv3ListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.SpecialConv3ListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SpecialConv3ListBox.FormattingEnabled = true;
			this.SpecialConv3ListBox.ItemHeight = 17;
			this.SpecialConv3ListBox.ListViewEx = null;
			this.SpecialConv3ListBox.Location = new System.Drawing.Point(14, 156);
			this.SpecialConv3ListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710846);
			this.SpecialConv3ListBox.Size = new System.Drawing.Size(439, 23);
			this.SpecialConv3ListBox.TabIndex = 42;
			// 
			// SpecialConvTextBox3
			// 
			this.SpecialConvTextBox3.Location = new System.Drawing.Point(14, 32);
			this.SpecialConvTextBox3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710862);
			this.SpecialConvTextBox3.Size = new System.Drawing.Size(439, 20);
			this.SpecialConvTextBox3.TabIndex = 38;
			// 
			// SpecialConvTextBox2
			// 
			this.SpecialConvTextBox2.Location = new System.Drawing.Point(14, 117);
			this.SpecialConvTextBox2.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710884);
			this.SpecialConvTextBox2.Size = new System.Drawing.Size(439, 20);
			this.SpecialConvTextBox2.TabIndex = 41;
			// 
			// label89
			// 
			this.label89.AutoSize = true;
			this.label89.Location = new System.Drawing.Point(12, 15);
			this.label89.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710912);
			this.label89.Size = new System.Drawing.Size(51, 13);
			this.label89.TabIndex = 22;
			this.label89.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710930);
			// 
			// SpecialConvTextBox4
			// 
			this.SpecialConvTextBox4.Location = new System.Drawing.Point(14, 75);
			this.SpecialConvTextBox4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710954);
			this.SpecialConvTextBox4.Size = new System.Drawing.Size(68, 20);
			this.SpecialConvTextBox4.TabIndex = 39;
			// 
			// SpecialConvTextBox
			// 
			this.SpecialConvTextBox.Location = new System.Drawing.Point(92, 75);
			this.SpecialConvTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710968);
			this.SpecialConvTextBox.Size = new System.Drawing.Size(361, 20);
			this.SpecialConvTextBox.TabIndex = 40;
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(12, 100);
			this.label85.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1710982);
			this.label85.Size = new System.Drawing.Size(66, 13);
			this.label85.TabIndex = 31;
			this.label85.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711000);
			// 
			// label86
			// 
			this.label86.AutoSize = true;
			this.label86.Location = new System.Drawing.Point(12, 58);
			this.label86.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711026);
			this.label86.Size = new System.Drawing.Size(40, 13);
			this.label86.TabIndex = 23;
			this.label86.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711044);
			// 
			// label87
			// 
			this.label87.AutoSize = true;
			this.label87.Location = new System.Drawing.Point(89, 58);
			this.label87.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711062);
			this.label87.Size = new System.Drawing.Size(34, 13);
			this.label87.TabIndex = 24;
			this.label87.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711080);
			// 
			// label88
			// 
			this.label88.AutoSize = true;
			this.label88.Location = new System.Drawing.Point(11, 143);
			this.label88.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711098);
			this.label88.Size = new System.Drawing.Size(34, 13);
			this.label88.TabIndex = 25;
			this.label88.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711116);
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.EuFuelEfficiencyClassTextTextBox);
			this.groupBox16.Controls.Add(this.label97);
			this.groupBox16.Controls.Add(this.label98);
			this.groupBox16.Controls.Add(this.EuFuelEfficiencyClassImageUrlTextBox);
			this.groupBox16.Controls.Add(this.EuFuelEfficiencyClassUrlTextBox);
			this.groupBox16.Controls.Add(this.TextBoxEuEnergieKlassenImageUrl);
			this.groupBox16.Controls.Add(this.label94);
			this.groupBox16.Controls.Add(this.TextBoxEuEnergieKlassenUrl);
			this.groupBox16.Controls.Add(this.label93);
			this.groupBox16.Controls.Add(this.TextBoxEnergieKlassenText);
			this.groupBox16.Controls.Add(this.label95);
			this.groupBox16.Controls.Add(this.TextBoxEuEnergieKlassenText);
			this.groupBox16.Controls.Add(this.label96);
			this.groupBox16.Controls.Add(this.label58);
			this.groupBox16.Location = new System.Drawing.Point(6, 6);
			this.groupBox16.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711130);
			this.groupBox16.Size = new System.Drawing.Size(428, 395);
			this.groupBox16.TabIndex = 29;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711152);
			// 
			// EuFuelEfficiencyClassTextTextBox
			// 
			this.EuFuelEfficiencyClassTextTextBox.Location = new System.Drawing.Point(15, 278);
			this.EuFuelEfficiencyClassTextTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711186);
			this.EuFuelEfficiencyClassTextTextBox.Size = new System.Drawing.Size(392, 20);
			this.EuFuelEfficiencyClassTextTextBox.TabIndex = 36;
			// 
			// label97
			// 
			this.label97.AutoSize = true;
			this.label97.Location = new System.Drawing.Point(11, 222);
			this.label97.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711212);
			this.label97.Size = new System.Drawing.Size(36, 13);
			this.label97.TabIndex = 12;
			this.label97.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711230);
			// 
			// label98
			// 
			this.label98.AutoSize = true;
			this.label98.Location = new System.Drawing.Point(12, 261);
			this.label98.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711246);
			this.label98.Size = new System.Drawing.Size(54, 13);
			this.label98.TabIndex = 13;
			this.label98.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711264);
			// 
			// EuFuelEfficiencyClassImageUrlTextBox
			// 
			this.EuFuelEfficiencyClassImageUrlTextBox.Location = new System.Drawing.Point(14, 117);
			this.EuFuelEfficiencyClassImageUrlTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711288);
			this.EuFuelEfficiencyClassImageUrlTextBox.Size = new System.Drawing.Size(393, 20);
			this.EuFuelEfficiencyClassImageUrlTextBox.TabIndex = 32;
			// 
			// EuFuelEfficiencyClassUrlTextBox
			// 
			this.EuFuelEfficiencyClassUrlTextBox.Location = new System.Drawing.Point(15, 239);
			this.EuFuelEfficiencyClassUrlTextBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711334);
			this.EuFuelEfficiencyClassUrlTextBox.Size = new System.Drawing.Size(392, 20);
			this.EuFuelEfficiencyClassUrlTextBox.TabIndex = 35;
			// 
			// TextBoxEuEnergieKlassenImageUrl
			// 
			this.TextBoxEuEnergieKlassenImageUrl.Location = new System.Drawing.Point(14, 200);
			this.TextBoxEuEnergieKlassenImageUrl.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711350);
			this.TextBoxEuEnergieKlassenImageUrl.Size = new System.Drawing.Size(393, 20);
			this.TextBoxEuEnergieKlassenImageUrl.TabIndex = 34;
			// 
			// label94
			// 
			this.label94.AutoSize = true;
			this.label94.Location = new System.Drawing.Point(11, 58);
			this.label94.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711364);
			this.label94.Size = new System.Drawing.Size(52, 13);
			this.label94.TabIndex = 8;
			this.label94.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711382);
			// 
			// TextBoxEuEnergieKlassenUrl
			// 
			this.TextBoxEuEnergieKlassenUrl.Location = new System.Drawing.Point(14, 159);
			this.TextBoxEuEnergieKlassenUrl.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711402);
			this.TextBoxEuEnergieKlassenUrl.Size = new System.Drawing.Size(393, 20);
			this.TextBoxEuEnergieKlassenUrl.TabIndex = 33;
			// 
			// label93
			// 
			this.label93.AutoSize = true;
			this.label93.Location = new System.Drawing.Point(11, 142);
			this.label93.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711416);
			this.label93.Size = new System.Drawing.Size(28, 13);
			this.label93.TabIndex = 10;
			this.label93.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711434);
			// 
			// TextBoxEnergieKlassenText
			// 
			this.TextBoxEnergieKlassenText.Location = new System.Drawing.Point(14, 75);
			this.TextBoxEnergieKlassenText.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711448);
			this.TextBoxEnergieKlassenText.Size = new System.Drawing.Size(393, 20);
			this.TextBoxEnergieKlassenText.TabIndex = 31;
			// 
			// label95
			// 
			this.label95.AutoSize = true;
			this.label95.Location = new System.Drawing.Point(11, 15);
			this.label95.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711470);
			this.label95.Size = new System.Drawing.Size(44, 13);
			this.label95.TabIndex = 7;
			this.label95.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711488);
			// 
			// TextBoxEuEnergieKlassenText
			// 
			this.TextBoxEuEnergieKlassenText.Location = new System.Drawing.Point(14, 32);
			this.TextBoxEuEnergieKlassenText.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711506);
			this.TextBoxEuEnergieKlassenText.Size = new System.Drawing.Size(393, 20);
			this.TextBoxEuEnergieKlassenText.TabIndex = 30;
			// 
			// label96
			// 
			this.label96.AutoSize = true;
			this.label96.Location = new System.Drawing.Point(12, 183);
			this.label96.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711526);
			this.label96.Size = new System.Drawing.Size(27, 13);
			this.label96.TabIndex = 11;
			this.label96.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711544);
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(11, 100);
			this.label58.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711556);
			this.label58.Size = new System.Drawing.Size(38, 13);
			this.label58.TabIndex = 9;
			this.label58.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711574);
			// 
			// TabAttribute
			// 
			this.TabAttribute.Controls.Add(this.tableLayoutPanel3);
			this.TabAttribute.Location = new System.Drawing.Point(4, 22);
			this.TabAttribute.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711588);
			this.TabAttribute.Padding = new System.Windows.Forms.Padding(3);
			this.TabAttribute.Size = new System.Drawing.Size(918, 407);
			this.TabAttribute.TabIndex = 2;
			this.TabAttribute.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711618);
			this.TabAttribute.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.groupBox14, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711646);
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(912, 401);
			this.tableLayoutPanel3.TabIndex = 4;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.CheckIsConfig);
			this.groupBox14.Controls.Add(this.CheckDownloadable);
			this.groupBox14.Controls.Add(this.checkBox6);
			this.groupBox14.Controls.Add(this.checkBox7);
			this.groupBox14.Controls.Add(this.checkBox8);
			this.groupBox14.Controls.Add(this.checkBox9);
			this.groupBox14.Controls.Add(this.ConfigGroupLabel);
			this.groupBox14.Controls.Add(this.ConfigOptionsBilder);
			this.groupBox14.Controls.Add(this.ReleaseDatecheckBox);
			this.groupBox14.Controls.Add(this.groupBox19);
			this.groupBox14.Controls.Add(this.AttributeListBox);
			this.groupBox14.Controls.Add(this.PriceDatecheckBox);
			this.groupBox14.Controls.Add(this.label8);
			this.groupBox14.Location = new System.Drawing.Point(459, 3);
			this.groupBox14.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711678);
			this.groupBox14.Size = new System.Drawing.Size(431, 395);
			this.groupBox14.TabIndex = 2;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711710);
			// 
			// CheckIsConfig
			// 
			this.CheckIsConfig.AutoSize = true;
			this.CheckIsConfig.Location = new System.Drawing.Point(19, 265);
			this.CheckIsConfig.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711738);
			this.CheckIsConfig.Size = new System.Drawing.Size(166, 17);
			this.CheckIsConfig.TabIndex = 17;
			this.CheckIsConfig.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711784);
			this.toolTip.SetToolTip(this.CheckIsConfig, mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1711844));
			this.CheckIsConfig.UseVisualStyleBackColor = true;
			// 
			// CheckDownloadable
			// 
			this.CheckDownloadable.AutoSize = true;
			this.CheckDownloadable.Location = new System.Drawing.Point(45, 71);
			this.CheckDownloadable.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712036);
			this.CheckDownloadable.Size = new System.Drawing.Size(266, 17);
			this.CheckDownloadable.TabIndex = 16;
			this.CheckDownloadable.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712080);
			this.CheckDownloadable.UseVisualStyleBackColor = true;
			// 
			// checkBox6
			// 
			this.checkBox6.AutoSize = true;
			this.checkBox6.Location = new System.Drawing.Point(19, 242);
			this.checkBox6.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712180);
			this.checkBox6.Size = new System.Drawing.Size(209, 17);
			this.checkBox6.TabIndex = 15;
			this.checkBox6.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712222);
			this.toolTip.SetToolTip(this.checkBox6, mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712300));
			this.checkBox6.UseVisualStyleBackColor = true;
			this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// checkBox7
			// 
			this.checkBox7.AutoSize = true;
			this.checkBox7.Location = new System.Drawing.Point(19, 219);
			this.checkBox7.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712696);
			this.checkBox7.Size = new System.Drawing.Size(193, 17);
			this.checkBox7.TabIndex = 14;
			this.checkBox7.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712730);
			this.checkBox7.UseVisualStyleBackColor = true;
			// 
			// checkBox8
			// 
			this.checkBox8.Location = new System.Drawing.Point(19, 179);
			this.checkBox8.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712796);
			this.checkBox8.Size = new System.Drawing.Size(406, 34);
			this.checkBox8.TabIndex = 13;
			this.checkBox8.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1712856);
			this.checkBox8.UseVisualStyleBackColor = true;
			// 
			// checkBox9
			// 
			this.checkBox9.AutoSize = true;
			this.checkBox9.Location = new System.Drawing.Point(19, 154);
			this.checkBox9.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713070);
			this.checkBox9.Size = new System.Drawing.Size(310, 17);
			this.checkBox9.TabIndex = 12;
			this.checkBox9.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713122);
			this.checkBox9.UseVisualStyleBackColor = true;
			// 
			// ConfigGroupLabel
			// 
			this.ConfigGroupLabel.AutoSize = true;
			this.ConfigGroupLabel.Location = new System.Drawing.Point(42, 129);
			this.ConfigGroupLabel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713236);
			this.ConfigGroupLabel.Size = new System.Drawing.Size(129, 13);
			this.ConfigGroupLabel.TabIndex = 11;
			this.ConfigGroupLabel.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713264);
			// 
			// ConfigOptionsBilder
			// 
			this.ConfigOptionsBilder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ConfigOptionsBilder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ConfigOptionsBilder.FormattingEnabled = true;
			this.ConfigOptionsBilder.ItemHeight = 17;
			this.ConfigOptionsBilder.ListViewEx = null;
			this.ConfigOptionsBilder.Location = new System.Drawing.Point(182, 124);
			this.ConfigOptionsBilder.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713322);
			this.ConfigOptionsBilder.Size = new System.Drawing.Size(121, 23);
			this.ConfigOptionsBilder.TabIndex = 10;
			// 
			// ReleaseDatecheckBox
			// 
			this.ReleaseDatecheckBox.AutoSize = true;
			this.ReleaseDatecheckBox.Location = new System.Drawing.Point(19, 102);
			this.ReleaseDatecheckBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713350);
			this.ReleaseDatecheckBox.Size = new System.Drawing.Size(313, 17);
			this.ReleaseDatecheckBox.TabIndex = 9;
			this.ReleaseDatecheckBox.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713400);
			this.ReleaseDatecheckBox.UseVisualStyleBackColor = true;
			this.ReleaseDatecheckBox.CheckStateChanged += new System.EventHandler(this.ReleaseDatecheckBox_CheckStateChanged);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.radioButton1);
			this.groupBox19.Controls.Add(this.radioButton2);
			this.groupBox19.Controls.Add(this.radioButton3);
			this.groupBox19.Location = new System.Drawing.Point(10, 292);
			this.groupBox19.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713520);
			this.groupBox19.Size = new System.Drawing.Size(415, 90);
			this.groupBox19.TabIndex = 5;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713542);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(6, 65);
			this.radioButton1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713572);
			this.radioButton1.Size = new System.Drawing.Size(158, 17);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713612);
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(6, 42);
			this.radioButton2.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713672);
			this.radioButton2.Size = new System.Drawing.Size(201, 17);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713724);
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(6, 19);
			this.radioButton3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713800);
			this.radioButton3.Size = new System.Drawing.Size(132, 17);
			this.radioButton3.TabIndex = 0;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713840);
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// AttributeListBox
			// 
			this.AttributeListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.AttributeListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AttributeListBox.FormattingEnabled = true;
			this.AttributeListBox.ItemHeight = 17;
			this.AttributeListBox.ListViewEx = null;
			this.AttributeListBox.Location = new System.Drawing.Point(183, 20);
			this.AttributeListBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713888);
			this.AttributeListBox.Size = new System.Drawing.Size(121, 23);
			this.AttributeListBox.TabIndex = 4;
			// 
			// PriceDatecheckBox
			// 
			this.PriceDatecheckBox.AutoSize = true;
			this.PriceDatecheckBox.Location = new System.Drawing.Point(19, 48);
			this.PriceDatecheckBox.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713942);
			this.PriceDatecheckBox.Size = new System.Drawing.Size(305, 17);
			this.PriceDatecheckBox.TabIndex = 1;
			this.PriceDatecheckBox.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1713978);
			this.PriceDatecheckBox.UseVisualStyleBackColor = true;
			this.PriceDatecheckBox.CheckStateChanged += new System.EventHandler(this.PriceDatecheckBox_CheckStateChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 20);
			this.label8.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714090);
			this.label8.Size = new System.Drawing.Size(110, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714108);
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Controls.Add(this.groupBox13, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.groupBox9, 0, 1);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714152);
			this.tableLayoutPanel5.RowCount = 2;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(450, 395);
			this.tableLayoutPanel5.TabIndex = 3;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.checkBox10);
			this.groupBox13.Controls.Add(this.PriceDateButton);
			this.groupBox13.Controls.Add(this.LoadReleaseDateButton);
			this.groupBox13.Controls.Add(this.checkBox11);
			this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox13.Location = new System.Drawing.Point(3, 3);
			this.groupBox13.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714190);
			this.groupBox13.Size = new System.Drawing.Size(444, 191);
			this.groupBox13.TabIndex = 3;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714212);
			// 
			// checkBox10
			// 
			this.checkBox10.AutoSize = true;
			this.checkBox10.Location = new System.Drawing.Point(14, 26);
			this.checkBox10.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714264);
			this.checkBox10.Size = new System.Drawing.Size(275, 17);
			this.checkBox10.TabIndex = 7;
			this.checkBox10.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714278);
			this.checkBox10.UseVisualStyleBackColor = true;
			this.checkBox10.CheckStateChanged += new System.EventHandler(this.checkBox10_CheckStateChanged);
			// 
			// PriceDateButton
			// 
			this.PriceDateButton.Location = new System.Drawing.Point(13, 79);
			this.PriceDateButton.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714382);
			this.PriceDateButton.Size = new System.Drawing.Size(194, 23);
			this.PriceDateButton.TabIndex = 3;
			this.PriceDateButton.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714400);
			this.PriceDateButton.UseVisualStyleBackColor = true;
			this.PriceDateButton.Click += new System.EventHandler(this.PriceDateButton_Click);
			// 
			// LoadReleaseDateButton
			// 
			this.LoadReleaseDateButton.Location = new System.Drawing.Point(14, 108);
			this.LoadReleaseDateButton.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714474);
			this.LoadReleaseDateButton.Size = new System.Drawing.Size(194, 23);
			this.LoadReleaseDateButton.TabIndex = 6;
			this.LoadReleaseDateButton.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714492);
			this.LoadReleaseDateButton.UseVisualStyleBackColor = true;
			this.LoadReleaseDateButton.Click += new System.EventHandler(this.LoadReleaseDateButton_Click);
			// 
			// checkBox11
			// 
			this.checkBox11.AutoSize = true;
			this.checkBox11.Location = new System.Drawing.Point(14, 49);
			this.checkBox11.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714568);
			this.checkBox11.Size = new System.Drawing.Size(161, 17);
			this.checkBox11.TabIndex = 8;
			this.checkBox11.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714590);
			this.checkBox11.UseVisualStyleBackColor = true;
			this.checkBox11.CheckStateChanged += new System.EventHandler(this.checkBox11_CheckStateChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.AttributeTransferPanel);
			this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox9.Location = new System.Drawing.Point(3, 200);
			this.groupBox9.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714648);
			this.groupBox9.Size = new System.Drawing.Size(444, 192);
			this.groupBox9.TabIndex = 4;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714684);
			// 
			// AttributeTransferPanel
			// 
			this.AttributeTransferPanel.Controls.Add(this.CheckFillWithLink1Url);
			this.AttributeTransferPanel.Controls.Add(this.CheckZeigeWeitereLink2Eigenschaften);
			this.AttributeTransferPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AttributeTransferPanel.Location = new System.Drawing.Point(3, 16);
			this.AttributeTransferPanel.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714722);
			this.AttributeTransferPanel.Size = new System.Drawing.Size(438, 173);
			this.AttributeTransferPanel.TabIndex = 1;
			// 
			// CheckFillWithLink1Url
			// 
			this.CheckFillWithLink1Url.AutoSize = true;
			this.CheckFillWithLink1Url.Location = new System.Drawing.Point(3, 3);
			this.CheckFillWithLink1Url.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714760);
			this.CheckFillWithLink1Url.Size = new System.Drawing.Size(171, 17);
			this.CheckFillWithLink1Url.TabIndex = 0;
			this.CheckFillWithLink1Url.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714800);
			this.CheckFillWithLink1Url.UseVisualStyleBackColor = true;
			// 
			// CheckZeigeWeitereLink2Eigenschaften
			// 
			this.CheckZeigeWeitereLink2Eigenschaften.AutoSize = true;
			this.CheckZeigeWeitereLink2Eigenschaften.Location = new System.Drawing.Point(180, 3);
			this.CheckZeigeWeitereLink2Eigenschaften.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714862);
			this.CheckZeigeWeitereLink2Eigenschaften.Size = new System.Drawing.Size(192, 17);
			this.CheckZeigeWeitereLink2Eigenschaften.TabIndex = 1;
			this.CheckZeigeWeitereLink2Eigenschaften.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714916);
			this.toolTip.SetToolTip(this.CheckZeigeWeitereLink2Eigenschaften, mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1714984));
			this.CheckZeigeWeitereLink2Eigenschaften.UseVisualStyleBackColor = true;
			// 
			// TabProducts
			// 
			this.TabProducts.Controls.Add(this.ProductsListView);
			this.TabProducts.Location = new System.Drawing.Point(4, 22);
			this.TabProducts.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715254);
			this.TabProducts.Padding = new System.Windows.Forms.Padding(3);
			this.TabProducts.Size = new System.Drawing.Size(918, 407);
			this.TabProducts.TabIndex = 3;
			this.TabProducts.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715276);
			this.TabProducts.UseVisualStyleBackColor = true;
			// 
			// ProductsListView
			// 
			this.ProductsListView.AllowColumnReorder = true;
			this.ProductsListView.AutoEvents = true;
			this.ProductsListView.AutoResizeLastColumn = false;
			this.ProductsListView.ContextMenuStrip = this.EditAttachmentsMenu;
			this.ProductsListView.DataCountSummary = "";
			this.ProductsListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProductsListView.DontMoveEditControl = false;
			this.ProductsListView.DontUseNotEditableRows = false;
			this.ProductsListView.EditableCellColor = System.Drawing.Color.LightPink;
			this.ProductsListView.FilterVerunden = true;
			this.ProductsListView.FullRowSelect = true;
			this.ProductsListView.GridLines = true;
			this.ProductsListView.HeaderImageWidth = 16;
			this.ProductsListView.HelpButton = null;
			this.ProductsListView.HelpURL = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715294);
			this.ProductsListView.HelpURLMulti = null;
			this.ProductsListView.HideSelection = false;
			this.ProductsListView.InitalCheckedStatus = true;
			this.ProductsListView.ItemHeight = 16;
			this.ProductsListView.CYLATROCheckBoxes = false;
			this.ProductsListView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
			this.ProductsListView.cylatroObjectType = null;
			this.ProductsListView.ListViewID = 0;
			this.ProductsListView.Location = new System.Drawing.Point(3, 3);
			this.ProductsListView.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715354);
			this.ProductsListView.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715376))));
			this.ProductsListView.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715430))));
			this.ProductsListView.RefreshAllowed = true;
			this.ProductsListView.SaveButton = null;
			this.ProductsListView.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
			this.ProductsListView.ShowEditToolTip = false;
			this.ProductsListView.ShowEditToolTipDuration = 2000;
			this.ProductsListView.Size = new System.Drawing.Size(912, 401);
			this.ProductsListView.SQLFrame = null;
			this.ProductsListView.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715466))));
			this.ProductsListView.SummaryControl = null;
			this.ProductsListView.TabIndex = 1;
			this.ProductsListView.ToggleWhiteAndGray = false;
			this.ProductsListView.UseCompatibleStateImageBehavior = false;
			this.ProductsListView.View = System.Windows.Forms.View.Details;
			this.ProductsListView.VirtualMode = true;
			this.ProductsListView.VisibleRows = 60;
			this.ProductsListView.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.ProductsListView_AfterCylatroSubItemEndEditing);
			this.ProductsListView.SelectedIndexChanged += new System.EventHandler(this.ProductsListView_SelectedIndexChanged);
			// 
			// EditAttachmentsMenu
			// 
			this.EditAttachmentsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip1ToolStripMenuItem});
			this.EditAttachmentsMenu.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715512);
			this.EditAttachmentsMenu.Size = new System.Drawing.Size(172, 26);
			// 
			// contextMenuStrip1ToolStripMenuItem
			// 
			this.contextMenuStrip1ToolStripMenuItem.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715532);
			this.contextMenuStrip1ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.contextMenuStrip1ToolStripMenuItem.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715576);
			this.contextMenuStrip1ToolStripMenuItem.Click += new System.EventHandler(this.OpenSelectedImageInExplorer_Click);
			// 
			// TabAttachments
			// 
			this.TabAttachments.Controls.Add(this.groupBox6);
			this.TabAttachments.Controls.Add(this.groupBox7);
			this.TabAttachments.Controls.Add(this.groupBox18);
			this.TabAttachments.Controls.Add(this.groupBox21);
			this.TabAttachments.Location = new System.Drawing.Point(4, 22);
			this.TabAttachments.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715612);
			this.TabAttachments.Padding = new System.Windows.Forms.Padding(3);
			this.TabAttachments.Size = new System.Drawing.Size(918, 407);
			this.TabAttachments.TabIndex = 4;
			this.TabAttachments.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715640);
			this.TabAttachments.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.checkBox5);
			this.groupBox6.Controls.Add(this.checkBox4);
			this.groupBox6.Controls.Add(this.checkBox3);
			this.groupBox6.Location = new System.Drawing.Point(6, 265);
			this.groupBox6.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715672);
			this.groupBox6.Size = new System.Drawing.Size(429, 136);
			this.groupBox6.TabIndex = 10;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715694);
			// 
			// checkBox5
			// 
			this.checkBox5.Location = new System.Drawing.Point(16, 69);
			this.checkBox5.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715716);
			this.checkBox5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBox5.Size = new System.Drawing.Size(353, 35);
			this.checkBox5.TabIndex = 5;
			this.checkBox5.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715770);
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(16, 51);
			this.checkBox4.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715934);
			this.checkBox4.Size = new System.Drawing.Size(286, 17);
			this.checkBox4.TabIndex = 4;
			this.checkBox4.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1715978);
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(16, 26);
			this.checkBox3.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716082);
			this.checkBox3.Size = new System.Drawing.Size(340, 17);
			this.checkBox3.TabIndex = 3;
			this.checkBox3.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716136);
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox7.Controls.Add(this.checkBox2);
			this.groupBox7.Location = new System.Drawing.Point(441, 265);
			this.groupBox7.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716262);
			this.groupBox7.Size = new System.Drawing.Size(471, 136);
			this.groupBox7.TabIndex = 9;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716284);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(15, 26);
			this.checkBox2.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716338);
			this.checkBox2.Size = new System.Drawing.Size(155, 17);
			this.checkBox2.TabIndex = 1;
			this.checkBox2.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716372);
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckStateChanged += new System.EventHandler(this.DifferKindliesChange_Event);
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.groupBox20);
			this.groupBox18.Controls.Add(this.checkBox12);
			this.groupBox18.Controls.Add(this.checkBox13);
			this.groupBox18.Controls.Add(this.checkBox14);
			this.groupBox18.Controls.Add(this.checkBox15);
			this.groupBox18.Controls.Add(this.checkBox16);
			this.groupBox18.Controls.Add(this.checkBox17);
			this.groupBox18.Location = new System.Drawing.Point(441, 12);
			this.groupBox18.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716426);
			this.groupBox18.Size = new System.Drawing.Size(474, 247);
			this.groupBox18.TabIndex = 2;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716448);
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.splitContainer1);
			this.groupBox20.Location = new System.Drawing.Point(65, 137);
			this.groupBox20.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716488);
			this.groupBox20.Size = new System.Drawing.Size(298, 50);
			this.groupBox20.TabIndex = 11;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716516);
			this.toolTip.SetToolTip(this.groupBox20, resources.GetString(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716610)));
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 16);
			this.splitContainer1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716654);
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.label11);
			this.splitContainer1.Panel1MinSize = 20;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.trackBar1);
			this.splitContainer1.Size = new System.Drawing.Size(292, 31);
			this.splitContainer1.SplitterDistance = 41;
			this.splitContainer1.TabIndex = 11;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label11.Font = new System.Drawing.Font(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716688), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Margin = new System.Windows.Forms.Padding(3);
			this.label11.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716732);
			this.label11.Padding = new System.Windows.Forms.Padding(2, 2, 0, 0);
			this.label11.Size = new System.Drawing.Size(2, 20);
			this.label11.TabIndex = 0;
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// trackBar1
			// 
			this.trackBar1.AccessibleName = "";
			this.trackBar1.BackColor = System.Drawing.SystemColors.Window;
			this.trackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trackBar1.Location = new System.Drawing.Point(0, 0);
			this.trackBar1.Margin = new System.Windows.Forms.Padding(0);
			this.trackBar1.Maximum = 100;
			this.trackBar1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716758);
			this.trackBar1.Size = new System.Drawing.Size(247, 31);
			this.trackBar1.TabIndex = 10;
			this.trackBar1.TickFrequency = 5;
			this.toolTip.SetToolTip(this.trackBar1, resources.GetString(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716788)));
			this.trackBar1.Value = 1;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// checkBox12
			// 
			this.checkBox12.Enabled = false;
			this.checkBox12.Location = new System.Drawing.Point(65, 190);
			this.checkBox12.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716834);
			this.checkBox12.Size = new System.Drawing.Size(289, 35);
			this.checkBox12.TabIndex = 9;
			this.checkBox12.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1716922);
			this.checkBox12.UseVisualStyleBackColor = true;
			// 
			// checkBox13
			// 
			this.checkBox13.AutoSize = true;
			this.checkBox13.Enabled = false;
			this.checkBox13.Location = new System.Drawing.Point(46, 114);
			this.checkBox13.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717066);
			this.checkBox13.Size = new System.Drawing.Size(326, 17);
			this.checkBox13.TabIndex = 8;
			this.checkBox13.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717142);
			this.checkBox13.UseVisualStyleBackColor = true;
			this.checkBox13.CheckStateChanged += new System.EventHandler(this.checkBox13_CheckStateChanged);
			// 
			// checkBox14
			// 
			this.checkBox14.AutoSize = true;
			this.checkBox14.Enabled = false;
			this.checkBox14.Location = new System.Drawing.Point(27, 45);
			this.checkBox14.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717272);
			this.checkBox14.Size = new System.Drawing.Size(285, 17);
			this.checkBox14.TabIndex = 7;
			this.checkBox14.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717318);
			this.checkBox14.UseVisualStyleBackColor = true;
			// 
			// checkBox15
			// 
			this.checkBox15.AutoSize = true;
			this.checkBox15.Location = new System.Drawing.Point(15, 22);
			this.checkBox15.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717420);
			this.checkBox15.Size = new System.Drawing.Size(94, 17);
			this.checkBox15.TabIndex = 6;
			this.checkBox15.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717452);
			this.checkBox15.UseVisualStyleBackColor = true;
			this.checkBox15.CheckStateChanged += new System.EventHandler(this.checkBox15_CheckStateChanged);
			// 
			// checkBox16
			// 
			this.checkBox16.AutoSize = true;
			this.checkBox16.Enabled = false;
			this.checkBox16.Location = new System.Drawing.Point(27, 68);
			this.checkBox16.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717480);
			this.checkBox16.Size = new System.Drawing.Size(288, 17);
			this.checkBox16.TabIndex = 3;
			this.checkBox16.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717528);
			this.checkBox16.UseVisualStyleBackColor = true;
			// 
			// checkBox17
			// 
			this.checkBox17.AutoSize = true;
			this.checkBox17.Enabled = false;
			this.checkBox17.Location = new System.Drawing.Point(27, 91);
			this.checkBox17.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717642);
			this.checkBox17.Size = new System.Drawing.Size(238, 17);
			this.checkBox17.TabIndex = 2;
			this.checkBox17.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717670);
			this.checkBox17.UseVisualStyleBackColor = true;
			this.checkBox17.CheckStateChanged += new System.EventHandler(this.checkBox17_CheckStateChanged);
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.checkBox18);
			this.groupBox21.Controls.Add(this.checkBox19);
			this.groupBox21.Controls.Add(this.checkBox20);
			this.groupBox21.Controls.Add(this.checkBox21);
			this.groupBox21.Controls.Add(this.checkBox22);
			this.groupBox21.Controls.Add(this.checkBox23);
			this.groupBox21.Controls.Add(this.checkBox24);
			this.groupBox21.Controls.Add(this.checkBox25);
			this.groupBox21.Location = new System.Drawing.Point(6, 10);
			this.groupBox21.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717754);
			this.groupBox21.Size = new System.Drawing.Size(429, 249);
			this.groupBox21.TabIndex = 8;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717776);
			// 
			// checkBox18
			// 
			this.checkBox18.AutoSize = true;
			this.checkBox18.Location = new System.Drawing.Point(37, 191);
			this.checkBox18.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717804);
			this.checkBox18.Size = new System.Drawing.Size(211, 17);
			this.checkBox18.TabIndex = 9;
			this.checkBox18.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717844);
			this.toolTip.SetToolTip(this.checkBox18, mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1717918));
			this.checkBox18.UseVisualStyleBackColor = true;
			// 
			// checkBox19
			// 
			this.checkBox19.Location = new System.Drawing.Point(37, 208);
			this.checkBox19.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718100);
			this.checkBox19.Size = new System.Drawing.Size(357, 41);
			this.checkBox19.TabIndex = 8;
			this.checkBox19.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718138);
			this.checkBox19.UseVisualStyleBackColor = true;
			// 
			// checkBox20
			// 
			this.checkBox20.AutoSize = true;
			this.checkBox20.Checked = true;
			this.checkBox20.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox20.Location = new System.Drawing.Point(16, 24);
			this.checkBox20.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718284);
			this.checkBox20.Size = new System.Drawing.Size(139, 17);
			this.checkBox20.TabIndex = 0;
			this.checkBox20.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718316);
			this.checkBox20.UseVisualStyleBackColor = true;
			this.checkBox20.CheckStateChanged += new System.EventHandler(this.checkBox20_CheckStateChanged);
			// 
			// checkBox21
			// 
			this.checkBox21.AutoSize = true;
			this.checkBox21.Location = new System.Drawing.Point(37, 139);
			this.checkBox21.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718366);
			this.checkBox21.Size = new System.Drawing.Size(190, 17);
			this.checkBox21.TabIndex = 7;
			this.checkBox21.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718424);
			this.checkBox21.UseVisualStyleBackColor = true;
			// 
			// checkBox22
			// 
			this.checkBox22.AutoSize = true;
			this.checkBox22.Enabled = false;
			this.checkBox22.Location = new System.Drawing.Point(68, 76);
			this.checkBox22.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718496);
			this.checkBox22.Size = new System.Drawing.Size(252, 17);
			this.checkBox22.TabIndex = 4;
			this.checkBox22.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718572);
			this.checkBox22.UseVisualStyleBackColor = true;
			// 
			// checkBox23
			// 
			this.checkBox23.AutoSize = true;
			this.checkBox23.Location = new System.Drawing.Point(37, 53);
			this.checkBox23.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718670);
			this.checkBox23.Size = new System.Drawing.Size(206, 17);
			this.checkBox23.TabIndex = 6;
			this.checkBox23.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718734);
			this.checkBox23.UseVisualStyleBackColor = true;
			this.checkBox23.CheckStateChanged += new System.EventHandler(this.checkBox23_CheckStateChanged);
			// 
			// checkBox24
			// 
			this.checkBox24.AutoSize = true;
			this.checkBox24.Location = new System.Drawing.Point(37, 165);
			this.checkBox24.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718808);
			this.checkBox24.Size = new System.Drawing.Size(235, 17);
			this.checkBox24.TabIndex = 3;
			this.checkBox24.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718852);
			this.checkBox24.UseVisualStyleBackColor = true;
			// 
			// checkBox25
			// 
			this.checkBox25.Enabled = false;
			this.checkBox25.Location = new System.Drawing.Point(68, 99);
			this.checkBox25.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1718936);
			this.checkBox25.Size = new System.Drawing.Size(301, 34);
			this.checkBox25.TabIndex = 5;
			this.checkBox25.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719006);
			this.checkBox25.UseVisualStyleBackColor = true;
			// 
			// TaskTabPage
			// 
			this.TaskTabPage.Location = new System.Drawing.Point(4, 22);
			this.TaskTabPage.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719168);
			this.TaskTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.TaskTabPage.Size = new System.Drawing.Size(918, 407);
			this.TaskTabPage.TabIndex = 5;
			this.TaskTabPage.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719230);
			this.TaskTabPage.UseVisualStyleBackColor = true;
			// 
			// ButtonRefreshCalculationPreview
			// 
			this.ButtonRefreshCalculationPreview.Location = new System.Drawing.Point(10, 18);
			this.ButtonRefreshCalculationPreview.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719272);
			this.ButtonRefreshCalculationPreview.Size = new System.Drawing.Size(112, 23);
			this.ButtonRefreshCalculationPreview.TabIndex = 1;
			this.ButtonRefreshCalculationPreview.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719314);
			this.ButtonRefreshCalculationPreview.UseVisualStyleBackColor = true;
			this.ButtonRefreshCalculationPreview.Visible = false;
			this.ButtonRefreshCalculationPreview.Click += new System.EventHandler(this.ButtonRefreshCalculationPreview_Click);
			// 
			// StatussbarControl
			// 
			this.StatussbarControl.BackColor = System.Drawing.SystemColors.Control;
			this.StatussbarControl.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719350)));
			this.StatussbarControl.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719402)));
			this.StatussbarControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.StatussbarControl.Location = new System.Drawing.Point(0, 5);
			this.StatussbarControl.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719456);
			this.StatussbarControl.Size = new System.Drawing.Size(945, 51);
			this.StatussbarControl.TabIndex = 5;
			this.StatussbarControl.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719492);
			this.StatussbarControl.ClickedOK += new System.EventHandler(this.ClickedOkButton_Event);
			this.StatussbarControl.ClickedCancel += new System.EventHandler(this.ClickedCancelButton_Event);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ButtonRefreshCalculationPreview);
			this.panel1.Controls.Add(this.StatussbarControl);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 480);
			this.panel1.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719528);
			this.panel1.Size = new System.Drawing.Size(945, 56);
			this.panel1.TabIndex = 4;
			// 
			// WarenLagerEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(945, 536);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.MainTabs);
			this.Controls.Add(this.dialogHeader);
			this.MinimumSize = new System.Drawing.Size(961, 574);
			this.Name = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719544);
			this.Text = mellaRel.cylatroTextResource.getTextresourceFromResource(@"mellaRel.resources.basis", 1719576);
			this.MainTabs.ResumeLayout(false);
			this.TabMainData.ResumeLayout(false);
			this.ChangeableControlsParent.ResumeLayout(false);
			this.quantityPanel.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panel14.ResumeLayout(false);
			this.panel14.PerformLayout();
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumericHaveStock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericStockAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WarnAmountNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericLabelStockVisual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MinBestNumericUpDown)).EndInit();
			this.PriceGroupGroupBox.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.TabDocuments.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.TabAttribute.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox19.ResumeLayout(false);
			this.groupBox19.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.AttributeTransferPanel.ResumeLayout(false);
			this.AttributeTransferPanel.PerformLayout();
			this.TabProducts.ResumeLayout(false);
			this.EditAttachmentsMenu.ResumeLayout(false);
			this.TabAttachments.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.groupBox20.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.groupBox21.ResumeLayout(false);
			this.groupBox21.PerformLayout();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);

		}


        #endregion

        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader dialogHeader;
        private privaNix.cylatroTabControl MainTabs;
        private TabPage TabMainData;
        private Panel ChangeableControlsParent;
        private Panel quantityPanel;
        private GroupBox groupBox4;
        private Label ListLastUpdateLabel;
        private Label ListCreateDateLabel;
        private Label ListLastUserLabel;
        private Label ListCreateUserLabel;
        private Label label2;
        private Label label1;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel14;
        private TextBox KindOfStockTextBox5;
        private Panel panel13;
        private TextBox KindOfStockTextBox4;
        private Panel panel12;
        private TextBox KindOfStockTextBox3;
        private Panel panel11;
        private TextBox KindOfStockTextBox2;
        private Panel panel10;
        private TextBox KindOfStockTextBox1;
        private Label label4;
        private Label label3;
        private Label label5;
        private Label label6;
        private Label label7;
        private CheckBox CheckProvenExistenceOfProducts;
        private CheckBox CheckNoAutoOrders;
        private CheckBox CheckNoStockReservations;
        private CheckBox CheckAlwaysActive;
        private CheckBox CheckShowIfNotStockAvailable;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox StockCalcTypeListBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox StockPublishCalcTypeListBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox StockAvailableListBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox StockOrderCalcTypeListBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox StockReservedCalcTypeListBox;
        private NumericUpDown NumericHaveStock;
        private NumericUpDown NumericStockAvailable;
        private NumericUpDown WarnAmountNumericUpDown;
        private NumericUpDown NumericLabelStockVisual;
        private NumericUpDown MinBestNumericUpDown;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox MinBestAmountCalcTypeListBox;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox AmountCalcTypeListBox2;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox AmountCalcTypeListBox3;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox AmountCalcTypeListBox4;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox AmountCalcTypeListBox5;
        private Panel PriceGroupGroupBox;
        private GroupBox groupBox11;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox groupBox8;
        private ComboBox KGAbweichungTypTextBox;
        private CheckBox CheckKGAbweichungen;
        private CheckBox AdjustmentsByDimensionCheckBox;
        private CheckBox TaraCheckBox;
        private Label pictureBox1;
        private GroupBox groupBox5;
        private ComboBox ChoiceLabel5AbweichungTypTextBox;
        private CheckBox CheckChoiceLabelIsAbweichung5;
        private CheckBox ChoiceLabelIsAbweichung5;
        private CheckBox ChoiceLabelAbweichung5;
        private Label PzsLabel;
        private Label WeightUnitLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox SecondUnitListBox;
        private Label SecondUnitLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox WeightUnitOfLabel;
        private GroupBox groupBox1;
        private privaNix.cylatroCheckBox chbxUse80DefaultContent;
        private Label TareTextLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox ItemDescriptionListBox;
        private Label LabelMeasurementUnitLabel;
        private Label RemoteUrlLabel;
        private TextBox LabelMeasurementUnitTextBox;
        private Label NoteLabel;
        private TextBox NoteTextBox;
        private TextBox RemoteUrlTextTextBox;
        private TabPage TabDocuments;
        private GroupBox groupBox12;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox MinimumDurabilityListbox;
        private GroupBox groupBox15;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox SpecialConv3ListBox;
        private TextBox SpecialConvTextBox3;
        private TextBox SpecialConvTextBox2;
        private Label label89;
        private TextBox SpecialConvTextBox4;
        private TextBox SpecialConvTextBox;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        private GroupBox groupBox16;
        private TextBox EuFuelEfficiencyClassTextTextBox;
        private Label label97;
        private Label label98;
        private TextBox EuFuelEfficiencyClassImageUrlTextBox;
        private TextBox EuFuelEfficiencyClassUrlTextBox;
        private TextBox TextBoxEuEnergieKlassenImageUrl;
        private Label label94;
        private TextBox TextBoxEuEnergieKlassenUrl;
        private Label label93;
        private TextBox TextBoxEnergieKlassenText;
        private Label label95;
        private TextBox TextBoxEuEnergieKlassenText;
        private Label label96;
        private Label label58;
        private TabPage TabAttribute;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox14;
        private CheckBox CheckIsConfig;
        private CheckBox CheckDownloadable;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private Label ConfigGroupLabel;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox ConfigOptionsBilder;
        private CheckBox ReleaseDatecheckBox;
        private GroupBox groupBox19;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox AttributeListBox;
        private CheckBox PriceDatecheckBox;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel5;
        private GroupBox groupBox13;
        private CheckBox checkBox10;
        private Button PriceDateButton;
        private Button LoadReleaseDateButton;
        private CheckBox checkBox11;
        private GroupBox groupBox9;
        private FlowLayoutPanel AttributeTransferPanel;
        private CheckBox CheckFillWithLink1Url;
        private CheckBox CheckZeigeWeitereLink2Eigenschaften;
        private TabPage TabProducts;
        private talteNor.cylatroListViewEx.cylatroListViewEx ProductsListView;
        private ContextMenuStrip EditAttachmentsMenu;
        private ToolStripMenuItem contextMenuStrip1ToolStripMenuItem;
        private TabPage TabAttachments;
        private GroupBox groupBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private GroupBox groupBox7;
        private CheckBox checkBox2;
        private GroupBox groupBox18;
        private GroupBox groupBox20;
        private SplitContainer splitContainer1;
        private Label label11;
        private TrackBar trackBar1;
        private CheckBox checkBox12;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private GroupBox groupBox21;
        private CheckBox checkBox18;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private CheckBox checkBox21;
        private CheckBox checkBox22;
        private CheckBox checkBox23;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private TabPage TaskTabPage;
        private Button ButtonRefreshCalculationPreview;
        private ToolTip toolTip;
        private privaNix.cylatroDialogFooter StatussbarControl;
        private Panel panel1;
    }
}
