using talteNor;
using talteNor.cylatroListViewEx;
using privaNix;


using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.WMS;

public partial class PicklistenVorlage
{
	private void GENERATED_InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.WMS.PicklistenVorlage));
		this.pnlButtons = new System.Windows.Forms.Panel();
		this.btnFremdStyle = new System.Windows.Forms.Button();
		this.btnAmazonStyle = new System.Windows.Forms.Button();
		this.btnEbayStyle = new System.Windows.Forms.Button();
		this.grpInfo = new System.Windows.Forms.GroupBox();
		this.chkWithoutEbayFee = new System.Windows.Forms.CheckBox();
		this.chkWithoutAmazonFee = new System.Windows.Forms.CheckBox();
		this.label17 = new System.Windows.Forms.Label();
		this.cmbVarianteFilter = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
		this.txtVariantenFilter = new talteNor.cylatroTextBox();
		this.label16 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.cmbVarianteFilterAdd = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
		this.txtVariantenFilterAdd = new talteNor.cylatroTextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.grpPreise = new System.Windows.Forms.GroupBox();
		this.chkEbayOriginalPrice = new System.Windows.Forms.CheckBox();
		this.lblDescNoProfit = new privaNix.cylatroLabel();
		this.lblDescWithProfit = new privaNix.cylatroLabel();
		this.chkNoProfitForDetail = new System.Windows.Forms.CheckBox();
		this.udCentDecimals = new System.Windows.Forms.NumericUpDown();
		this.chkDecimalsPerCent = new System.Windows.Forms.CheckBox();
		this.lblDecimalsPerCentDesc = new privaNix.cylatroLabel();
		this.udAmazonDecimals = new System.Windows.Forms.NumericUpDown();
		this.lblAmazonDecimals = new privaNix.cylatroLabel();
		this.label9 = new System.Windows.Forms.Label();
		this.cmbEbayDecimals = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
		this.udEbayFeesFixed = new System.Windows.Forms.NumericUpDown();
		this.chkUseEbayDecimals = new System.Windows.Forms.CheckBox();
		this.label14 = new privaNix.cylatroLabel();
		this.udEbayFeesPercent = new System.Windows.Forms.NumericUpDown();
		this.lblEbayFeesFixed = new privaNix.cylatroLabel();
		this.udEbayGrPrPercent = new System.Windows.Forms.NumericUpDown();
		this.cbEbayGrPrIfblCatPercent = new System.Windows.Forms.CheckBox();
		this.lblEbayGrPrIfblCatPercent = new privaNix.cylatroLabel();
		this.cbEbayMinGrPr = new System.Windows.Forms.CheckBox();
		this.udEbayMinGrPrFixed = new System.Windows.Forms.NumericUpDown();
		this.udEbayCatFactorPercent = new System.Windows.Forms.NumericUpDown();
		this.lblEbayCatFactorPercent = new privaNix.cylatroLabel();
		this.udEbayGrPrIfblCatPercent = new System.Windows.Forms.NumericUpDown();
		this.udReferralfee = new System.Windows.Forms.NumericUpDown();
		this.label11 = new System.Windows.Forms.Label();
		this.chkArtNrAmazon = new System.Windows.Forms.CheckBox();
		this.chkActionOption2 = new System.Windows.Forms.CheckBox();
		this.chkUseAmazonDecimals = new System.Windows.Forms.CheckBox();
		this.label21 = new System.Windows.Forms.Label();
		this.chkOhneFeesAnAmazon = new System.Windows.Forms.CheckBox();
		this.udAmazonKostenFixed = new System.Windows.Forms.NumericUpDown();
		this.label22 = new System.Windows.Forms.Label();
		this.cmbAmazonDecimals = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
		this.chkActionOption1 = new System.Windows.Forms.CheckBox();
		this.grpExport = new System.Windows.Forms.GroupBox();
		this.chkExport1 = new System.Windows.Forms.CheckBox();
		this.chkExport2 = new System.Windows.Forms.CheckBox();
		this.chkExport3 = new System.Windows.Forms.CheckBox();
		this.chkExport4 = new System.Windows.Forms.CheckBox();
		this.chkExport5 = new System.Windows.Forms.CheckBox();
		this.chkExport6 = new System.Windows.Forms.CheckBox();
		this.chkExport7 = new System.Windows.Forms.CheckBox();
		this.chkExport8 = new System.Windows.Forms.CheckBox();
		this.chkExport9 = new System.Windows.Forms.CheckBox();
		this.chkExport10 = new System.Windows.Forms.CheckBox();
		this.chkExport11 = new System.Windows.Forms.CheckBox();
		this.chkExport12 = new System.Windows.Forms.CheckBox();
		this.chkExport13 = new System.Windows.Forms.CheckBox();
		this.chkExport14 = new System.Windows.Forms.CheckBox();
		this.chkExport15 = new System.Windows.Forms.CheckBox();
		this.tbPicklisteSetting = new privaNix.cylatroTabControl();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.grpTabPage1 = new System.Windows.Forms.GroupBox();
		this.chkTabPage1Option = new System.Windows.Forms.CheckBox();
		this.rbTabPage1a = new System.Windows.Forms.RadioButton();
		this.rbTabPage1b = new System.Windows.Forms.RadioButton();
		this.btnTabPage1 = new System.Windows.Forms.Button();
		this.lvTabPage1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.grpTabPage2 = new System.Windows.Forms.GroupBox();
		this.btnTabPage2 = new System.Windows.Forms.Button();
		this.lvTabPage2 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage3 = new System.Windows.Forms.TabPage();
		this.grpTabPage3 = new System.Windows.Forms.GroupBox();
		this.chkTabPage3a = new System.Windows.Forms.CheckBox();
		this.chkTabPage3b = new System.Windows.Forms.CheckBox();
		this.chkTabPage3c = new System.Windows.Forms.CheckBox();
		this.btnTabPage3 = new System.Windows.Forms.Button();
		this.lvTabPage3 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage4 = new System.Windows.Forms.TabPage();
		this.grpTabPage4 = new System.Windows.Forms.GroupBox();
		this.btnNonEuro = new System.Windows.Forms.Button();
		this.lvTabPage4 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.btnEuro = new System.Windows.Forms.Button();
		this.btnTabPage4 = new System.Windows.Forms.Button();
		this.tabPage5 = new System.Windows.Forms.TabPage();
		this.grpTabPage5 = new System.Windows.Forms.GroupBox();
		this.btnTabPage5a = new System.Windows.Forms.Button();
		this.btnTabPage5b = new System.Windows.Forms.Button();
		this.lvTabPage5 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.lblTabPage5a = new System.Windows.Forms.Label();
		this.udTabPage5a = new System.Windows.Forms.NumericUpDown();
		this.lblTabPage5b = new System.Windows.Forms.Label();
		this.udTabPage5b = new System.Windows.Forms.NumericUpDown();
		this.tabPage6 = new System.Windows.Forms.TabPage();
		this.grpTabPage6 = new System.Windows.Forms.GroupBox();
		this.chkTabPage6Option = new System.Windows.Forms.CheckBox();
		this.btnTabPage6 = new System.Windows.Forms.Button();
		this.lvTabPage6 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage7 = new System.Windows.Forms.TabPage();
		this.grpTabPage7 = new System.Windows.Forms.GroupBox();
		this.btnTabPage7 = new System.Windows.Forms.Button();
		this.lvTabPage7 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage8 = new System.Windows.Forms.TabPage();
		this.grpTabPage8 = new System.Windows.Forms.GroupBox();
		this.btnTabPage8 = new System.Windows.Forms.Button();
		this.lvTabPage8 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage9 = new System.Windows.Forms.TabPage();
		this.grpTabPage9 = new System.Windows.Forms.GroupBox();
		this.btnTabPage9 = new System.Windows.Forms.Button();
		this.lvTabPage9 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage10 = new System.Windows.Forms.TabPage();
		this.grpTabPage10 = new System.Windows.Forms.GroupBox();
		this.btnTabPage10 = new System.Windows.Forms.Button();
		this.lvTabPage10 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage11 = new System.Windows.Forms.TabPage();
		this.grpTabPage11 = new System.Windows.Forms.GroupBox();
		this.btnTabPage11 = new System.Windows.Forms.Button();
		this.lvTabPage11 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage12 = new System.Windows.Forms.TabPage();
		this.grpTabPage12 = new System.Windows.Forms.GroupBox();
		this.chkTabPage12Option = new System.Windows.Forms.CheckBox();
		this.btnTabPage12a = new System.Windows.Forms.Button();
		this.btnTabPage12b = new System.Windows.Forms.Button();
		this.lvTabPage12 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage13 = new System.Windows.Forms.TabPage();
		this.grpTabPage13 = new System.Windows.Forms.GroupBox();
		this.rbTabPage13a = new System.Windows.Forms.RadioButton();
		this.rbTabPage13b = new System.Windows.Forms.RadioButton();
		this.rbTabPage13c = new System.Windows.Forms.RadioButton();
		this.lvTabPage13 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage14 = new System.Windows.Forms.TabPage();
		this.grpTabPage14 = new System.Windows.Forms.GroupBox();
		this.rbTabPage14a = new System.Windows.Forms.RadioButton();
		this.rbTabPage14b = new System.Windows.Forms.RadioButton();
		this.rbTabPage14c = new System.Windows.Forms.RadioButton();
		this.lvTabPage14 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.tabPage15 = new System.Windows.Forms.TabPage();
		this.grpTabPage15 = new System.Windows.Forms.GroupBox();
		this.btnTabPage15 = new System.Windows.Forms.Button();
		this.lvTabPage15 = new talteNor.cylatroListViewEx.cylatroListViewEx();
		this.chkExtraOption = new System.Windows.Forms.CheckBox();
		this.grpAmazon = new System.Windows.Forms.GroupBox();
		this.chkFBA = new System.Windows.Forms.CheckBox();
		this.chkGenerateMappingList = new System.Windows.Forms.CheckBox();
		this.cbAmazonKgPr = new System.Windows.Forms.CheckBox();
		this.chkArtNrAmazonEan = new System.Windows.Forms.CheckBox();
		this.lblAmazonKostenFixed = new privaNix.cylatroLabel();
		this.udAmazonFactor2 = new System.Windows.Forms.NumericUpDown();
		this.cbFixkostenentschaedigungKat = new System.Windows.Forms.CheckBox();
		this.label7 = new System.Windows.Forms.Label();
		this.cmbAmazonVariante = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
		this.cbSicherheitszuschlagEntities = new System.Windows.Forms.CheckBox();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.grpLimits = new System.Windows.Forms.GroupBox();
		this.udLimit1 = new System.Windows.Forms.NumericUpDown();
		this.chkLimit1 = new System.Windows.Forms.CheckBox();
		this.lblLimit1 = new privaNix.cylatroLabel();
		this.udLimit2 = new System.Windows.Forms.NumericUpDown();
		this.lblLimit2 = new privaNix.cylatroLabel();
		this.udLimit3 = new System.Windows.Forms.NumericUpDown();
		this.chkLimit2 = new System.Windows.Forms.CheckBox();
		this.lblLimit3 = new privaNix.cylatroLabel();
		this.udLimit4 = new System.Windows.Forms.NumericUpDown();
		this.lblLimit4 = new privaNix.cylatroLabel();
		this.udLimit5 = new System.Windows.Forms.NumericUpDown();
		this.chkLimit3 = new System.Windows.Forms.CheckBox();
		this.lblLimit5 = new privaNix.cylatroLabel();
		this.udLimit6 = new System.Windows.Forms.NumericUpDown();
		this.lblLimit6 = new privaNix.cylatroLabel();
		this.dlgVorlage = new privaNix.cylatroDialogHeader();
		this.grpAction = new System.Windows.Forms.GroupBox();
		this.chkPrintOneWhenOrderedIsSelected = new System.Windows.Forms.CheckBox();
		this.pnlButtons.SuspendLayout();
		this.grpInfo.SuspendLayout();
		this.grpPreise.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.udCentDecimals)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udAmazonDecimals)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayFeesFixed)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayFeesPercent)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayGrPrPercent)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayMinGrPrFixed)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayCatFactorPercent)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayGrPrIfblCatPercent)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udReferralfee)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udAmazonKostenFixed)).BeginInit();
		this.grpExport.SuspendLayout();
		this.tbPicklisteSetting.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.grpTabPage1.SuspendLayout();
		this.tabPage2.SuspendLayout();
		this.grpTabPage2.SuspendLayout();
		this.tabPage3.SuspendLayout();
		this.grpTabPage3.SuspendLayout();
		this.tabPage4.SuspendLayout();
		this.grpTabPage4.SuspendLayout();
		this.tabPage5.SuspendLayout();
		this.grpTabPage5.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.udTabPage5a)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udTabPage5b)).BeginInit();
		this.tabPage6.SuspendLayout();
		this.grpTabPage6.SuspendLayout();
		this.tabPage7.SuspendLayout();
		this.grpTabPage7.SuspendLayout();
		this.tabPage8.SuspendLayout();
		this.grpTabPage8.SuspendLayout();
		this.tabPage9.SuspendLayout();
		this.grpTabPage9.SuspendLayout();
		this.tabPage10.SuspendLayout();
		this.grpTabPage10.SuspendLayout();
		this.tabPage11.SuspendLayout();
		this.grpTabPage11.SuspendLayout();
		this.tabPage12.SuspendLayout();
		this.grpTabPage12.SuspendLayout();
		this.tabPage13.SuspendLayout();
		this.grpTabPage13.SuspendLayout();
		this.tabPage14.SuspendLayout();
		this.grpTabPage14.SuspendLayout();
		this.tabPage15.SuspendLayout();
		this.grpTabPage15.SuspendLayout();
		this.grpAmazon.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.udAmazonFactor2)).BeginInit();
		this.tableLayoutPanel1.SuspendLayout();
		this.grpLimits.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.udLimit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit6)).BeginInit();
		this.grpAction.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlButtons
		// 
		this.pnlButtons.Controls.Add(this.btnFremdStyle);
		this.pnlButtons.Controls.Add(this.btnAmazonStyle);
		this.pnlButtons.Controls.Add(this.btnEbayStyle);
		resources.ApplyResources(this.pnlButtons, "pnlButtons");
		this.pnlButtons.Name = "pnlButtons";
		// 
		// btnFremdStyle
		// 
		resources.ApplyResources(this.btnFremdStyle, "btnFremdStyle");
		this.btnFremdStyle.Name = "btnFremdStyle";
		this.btnFremdStyle.UseVisualStyleBackColor = true;
		this.btnFremdStyle.Click += new System.EventHandler(this.BtnFremdStyle_Click);
		// 
		// btnAmazonStyle
		// 
		resources.ApplyResources(this.btnAmazonStyle, "btnAmazonStyle");
		this.btnAmazonStyle.Name = "btnAmazonStyle";
		this.btnAmazonStyle.UseVisualStyleBackColor = true;
		this.btnAmazonStyle.Click += new System.EventHandler(this.BtnAmazonStyle_Click);
		// 
		// btnEbayStyle
		// 
		resources.ApplyResources(this.btnEbayStyle, "btnEbayStyle");
		this.btnEbayStyle.Name = "btnEbayStyle";
		this.btnEbayStyle.UseVisualStyleBackColor = true;
		this.btnEbayStyle.Click += new System.EventHandler(this.BtnEbayStyle_Click);
		// 
		// grpInfo
		// 
		this.grpInfo.Controls.Add(this.chkWithoutEbayFee);
		this.grpInfo.Controls.Add(this.chkWithoutAmazonFee);
		this.grpInfo.Controls.Add(this.label17);
		this.grpInfo.Controls.Add(this.cmbVarianteFilter);
		this.grpInfo.Controls.Add(this.txtVariantenFilter);
		this.grpInfo.Controls.Add(this.label16);
		this.grpInfo.Controls.Add(this.label15);
		this.grpInfo.Controls.Add(this.cmbVarianteFilterAdd);
		this.grpInfo.Controls.Add(this.txtVariantenFilterAdd);
		this.grpInfo.Controls.Add(this.label2);
		resources.ApplyResources(this.grpInfo, "grpInfo");
		this.grpInfo.Name = "grpInfo";
		this.grpInfo.TabStop = false;
		// 
		// chkWithoutEbayFee
		// 
		resources.ApplyResources(this.chkWithoutEbayFee, "chkWithoutEbayFee");
		this.chkWithoutEbayFee.Name = "chkWithoutEbayFee";
		this.chkWithoutEbayFee.UseVisualStyleBackColor = true;
		// 
		// chkWithoutAmazonFee
		// 
		resources.ApplyResources(this.chkWithoutAmazonFee, "chkWithoutAmazonFee");
		this.chkWithoutAmazonFee.Name = "chkWithoutAmazonFee";
		this.chkWithoutAmazonFee.UseVisualStyleBackColor = true;
		// 
		// label17
		// 
		resources.ApplyResources(this.label17, "label17");
		this.label17.Name = "label17";
		// 
		// cmbVarianteFilter
		// 
		this.cmbVarianteFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cmbVarianteFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbVarianteFilter.FormattingEnabled = true;
		resources.ApplyResources(this.cmbVarianteFilter, "cmbVarianteFilter");
		this.cmbVarianteFilter.ListViewEx = null;
		this.cmbVarianteFilter.Name = "cmbVarianteFilter";
		this.cmbVarianteFilter.SelectedIndexChanged += new System.EventHandler(this.cmbVarianteFilter_SelectedIndexChanged);
		// 
		// txtVariantenFilter
		// 
		this.txtVariantenFilter.BackColor = System.Drawing.Color.White;
		this.txtVariantenFilter.CountDecimalPlaces = 0;
		this.txtVariantenFilter.ExecuteSQLOnEmptyEnter = false;
		this.txtVariantenFilter.Filter = null;
		this.txtVariantenFilter.ForeColor = System.Drawing.Color.Black;
		this.txtVariantenFilter.initialValue = null;
		this.txtVariantenFilter.cylatroListViewEx = null;
		resources.ApplyResources(this.txtVariantenFilter, "txtVariantenFilter");
		this.txtVariantenFilter.Name = "txtVariantenFilter";
		this.txtVariantenFilter.Numeric = false;
		this.txtVariantenFilter.OnlyThrowBeforeClicked = false;
		this.txtVariantenFilter.Required = false;
		this.txtVariantenFilter.UseClearBox = false;
		this.txtVariantenFilter.ValidateOnBlur = false;
		this.txtVariantenFilter.Validation = privaNix.ValidationType.IsString;
		// 
		// label16
		// 
		resources.ApplyResources(this.label16, "label16");
		this.label16.Name = "label16";
		// 
		// label15
		// 
		resources.ApplyResources(this.label15, "label15");
		this.label15.Name = "label15";
		// 
		// cmbVarianteFilterAdd
		// 
		this.cmbVarianteFilterAdd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cmbVarianteFilterAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbVarianteFilterAdd.FormattingEnabled = true;
		resources.ApplyResources(this.cmbVarianteFilterAdd, "cmbVarianteFilterAdd");
		this.cmbVarianteFilterAdd.ListViewEx = null;
		this.cmbVarianteFilterAdd.Name = "cmbVarianteFilterAdd";
		this.cmbVarianteFilterAdd.SelectedIndexChanged += new System.EventHandler(this.CmbVarianteFilterAdd_SelectedIndexChanged);
		// 
		// txtVariantenFilterAdd
		// 
		this.txtVariantenFilterAdd.BackColor = System.Drawing.Color.White;
		this.txtVariantenFilterAdd.CountDecimalPlaces = 0;
		this.txtVariantenFilterAdd.ExecuteSQLOnEmptyEnter = false;
		this.txtVariantenFilterAdd.Filter = null;
		this.txtVariantenFilterAdd.ForeColor = System.Drawing.Color.Black;
		this.txtVariantenFilterAdd.initialValue = null;
		this.txtVariantenFilterAdd.cylatroListViewEx = null;
		resources.ApplyResources(this.txtVariantenFilterAdd, "txtVariantenFilterAdd");
		this.txtVariantenFilterAdd.Name = "txtVariantenFilterAdd";
		this.txtVariantenFilterAdd.Numeric = false;
		this.txtVariantenFilterAdd.OnlyThrowBeforeClicked = false;
		this.txtVariantenFilterAdd.Required = false;
		this.txtVariantenFilterAdd.UseClearBox = false;
		this.txtVariantenFilterAdd.ValidateOnBlur = false;
		this.txtVariantenFilterAdd.Validation = privaNix.ValidationType.IsString;
		this.txtVariantenFilterAdd.TextChanged += new System.EventHandler(this.TxtVariantenFilterAdd_TextChanged);
		// 
		// label2
		// 
		resources.ApplyResources(this.label2, "label2");
		this.label2.Name = "label2";
		// 
		// grpPreise
		// 
		this.grpPreise.Controls.Add(this.chkEbayOriginalPrice);
		this.grpPreise.Controls.Add(this.lblDescNoProfit);
		this.grpPreise.Controls.Add(this.lblDescWithProfit);
		this.grpPreise.Controls.Add(this.chkNoProfitForDetail);
		this.grpPreise.Controls.Add(this.udCentDecimals);
		this.grpPreise.Controls.Add(this.chkDecimalsPerCent);
		this.grpPreise.Controls.Add(this.lblDecimalsPerCentDesc);
		this.grpPreise.Controls.Add(this.udAmazonDecimals);
		this.grpPreise.Controls.Add(this.lblAmazonDecimals);
		this.grpPreise.Controls.Add(this.label9);
		this.grpPreise.Controls.Add(this.cmbEbayDecimals);
		this.grpPreise.Controls.Add(this.udEbayFeesFixed);
		this.grpPreise.Controls.Add(this.chkUseEbayDecimals);
		this.grpPreise.Controls.Add(this.label14);
		this.grpPreise.Controls.Add(this.udEbayFeesPercent);
		this.grpPreise.Controls.Add(this.lblEbayFeesFixed);
		this.grpPreise.Controls.Add(this.udEbayGrPrPercent);
		this.grpPreise.Controls.Add(this.cbEbayGrPrIfblCatPercent);
		this.grpPreise.Controls.Add(this.lblEbayGrPrIfblCatPercent);
		this.grpPreise.Controls.Add(this.cbEbayMinGrPr);
		this.grpPreise.Controls.Add(this.udEbayMinGrPrFixed);
		this.grpPreise.Controls.Add(this.udEbayCatFactorPercent);
		this.grpPreise.Controls.Add(this.lblEbayCatFactorPercent);
		this.grpPreise.Controls.Add(this.udEbayGrPrIfblCatPercent);
		this.grpPreise.Controls.Add(this.udReferralfee);
		this.grpPreise.Controls.Add(this.label11);
		resources.ApplyResources(this.grpPreise, "grpPreise");
		this.grpPreise.Name = "grpPreise";
		this.grpPreise.TabStop = false;
		// 
		// chkEbayOriginalPrice
		// 
		resources.ApplyResources(this.chkEbayOriginalPrice, "chkEbayOriginalPrice");
		this.chkEbayOriginalPrice.Name = "chkEbayOriginalPrice";
		this.chkEbayOriginalPrice.UseVisualStyleBackColor = true;
		// 
		// lblDescNoProfit
		// 
		resources.ApplyResources(this.lblDescNoProfit, "lblDescNoProfit");
		this.lblDescNoProfit.BorderColor = System.Drawing.Color.Transparent;
		this.lblDescNoProfit.BorderWidth = 0;
		this.lblDescNoProfit.ForeColor = System.Drawing.Color.Black;
		this.lblDescNoProfit.FromColor = System.Drawing.Color.Transparent;
		this.lblDescNoProfit.Name = "lblDescNoProfit";
		this.lblDescNoProfit.OrangeBox = false;
		this.lblDescNoProfit.ToColor = System.Drawing.Color.Transparent;
		// 
		// lblDescWithProfit
		// 
		resources.ApplyResources(this.lblDescWithProfit, "lblDescWithProfit");
		this.lblDescWithProfit.BorderColor = System.Drawing.Color.Transparent;
		this.lblDescWithProfit.BorderWidth = 0;
		this.lblDescWithProfit.ForeColor = System.Drawing.Color.Black;
		this.lblDescWithProfit.FromColor = System.Drawing.Color.Transparent;
		this.lblDescWithProfit.Name = "lblDescWithProfit";
		this.lblDescWithProfit.OrangeBox = false;
		this.lblDescWithProfit.ToColor = System.Drawing.Color.Transparent;
		// 
		// chkNoProfitForDetail
		// 
		resources.ApplyResources(this.chkNoProfitForDetail, "chkNoProfitForDetail");
		this.chkNoProfitForDetail.Name = "chkNoProfitForDetail";
		this.chkNoProfitForDetail.UseVisualStyleBackColor = true;
		// 
		// udCentDecimals
		// 
		resources.ApplyResources(this.udCentDecimals, "udCentDecimals");
		this.udCentDecimals.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udCentDecimals.Name = "udCentDecimals";
		// 
		// chkDecimalsPerCent
		// 
		resources.ApplyResources(this.chkDecimalsPerCent, "chkDecimalsPerCent");
		this.chkDecimalsPerCent.Name = "chkDecimalsPerCent";
		this.chkDecimalsPerCent.UseVisualStyleBackColor = true;
		this.chkDecimalsPerCent.CheckedChanged += new System.EventHandler(this.chkDecimalsPerCent_CheckedChanged);
		// 
		// lblDecimalsPerCentDesc
		// 
		resources.ApplyResources(this.lblDecimalsPerCentDesc, "lblDecimalsPerCentDesc");
		this.lblDecimalsPerCentDesc.BorderColor = System.Drawing.Color.Transparent;
		this.lblDecimalsPerCentDesc.BorderWidth = 0;
		this.lblDecimalsPerCentDesc.ForeColor = System.Drawing.Color.Black;
		this.lblDecimalsPerCentDesc.FromColor = System.Drawing.Color.Transparent;
		this.lblDecimalsPerCentDesc.Name = "lblDecimalsPerCentDesc";
		this.lblDecimalsPerCentDesc.OrangeBox = false;
		this.lblDecimalsPerCentDesc.ToColor = System.Drawing.Color.Transparent;
		// 
		// udAmazonDecimals
		// 
		resources.ApplyResources(this.udAmazonDecimals, "udAmazonDecimals");
		this.udAmazonDecimals.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udAmazonDecimals.Name = "udAmazonDecimals";
		// 
		// lblAmazonDecimals
		// 
		resources.ApplyResources(this.lblAmazonDecimals, "lblAmazonDecimals");
		this.lblAmazonDecimals.BorderColor = System.Drawing.Color.Transparent;
		this.lblAmazonDecimals.BorderWidth = 0;
		this.lblAmazonDecimals.ForeColor = System.Drawing.Color.Black;
		this.lblAmazonDecimals.FromColor = System.Drawing.Color.Transparent;
		this.lblAmazonDecimals.Name = "lblAmazonDecimals";
		this.lblAmazonDecimals.OrangeBox = false;
		this.lblAmazonDecimals.ToColor = System.Drawing.Color.Transparent;
		// 
		// label9
		// 
		resources.ApplyResources(this.label9, "label9");
		this.label9.Name = "label9";
		// 
		// cmbEbayDecimals
		// 
		this.cmbEbayDecimals.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cmbEbayDecimals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbEbayDecimals.FormattingEnabled = true;
		resources.ApplyResources(this.cmbEbayDecimals, "cmbEbayDecimals");
		this.cmbEbayDecimals.ListViewEx = null;
		this.cmbEbayDecimals.Name = "cmbEbayDecimals";
		// 
		// udEbayFeesFixed
		// 
		this.udEbayFeesFixed.DecimalPlaces = 2;
		resources.ApplyResources(this.udEbayFeesFixed, "udEbayFeesFixed");
		this.udEbayFeesFixed.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udEbayFeesFixed.Name = "udEbayFeesFixed";
		// 
		// chkUseEbayDecimals
		// 
		resources.ApplyResources(this.chkUseEbayDecimals, "chkUseEbayDecimals");
		this.chkUseEbayDecimals.Name = "chkUseEbayDecimals";
		this.chkUseEbayDecimals.UseVisualStyleBackColor = true;
		this.chkUseEbayDecimals.CheckedChanged += new System.EventHandler(this.chkUseEbayDecimals_CheckedChanged);
		// 
		// label14
		// 
		resources.ApplyResources(this.label14, "label14");
		this.label14.BorderColor = System.Drawing.Color.Transparent;
		this.label14.BorderWidth = 0;
		this.label14.ForeColor = System.Drawing.Color.Black;
		this.label14.FromColor = System.Drawing.Color.Transparent;
		this.label14.Name = "label14";
		this.label14.OrangeBox = false;
		this.label14.ToColor = System.Drawing.Color.Transparent;
		// 
		// udEbayFeesPercent
		// 
		this.udEbayFeesPercent.DecimalPlaces = 2;
		resources.ApplyResources(this.udEbayFeesPercent, "udEbayFeesPercent");
		this.udEbayFeesPercent.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udEbayFeesPercent.Name = "udEbayFeesPercent";
		// 
		// lblEbayFeesFixed
		// 
		resources.ApplyResources(this.lblEbayFeesFixed, "lblEbayFeesFixed");
		this.lblEbayFeesFixed.BorderColor = System.Drawing.Color.Transparent;
		this.lblEbayFeesFixed.BorderWidth = 0;
		this.lblEbayFeesFixed.ForeColor = System.Drawing.Color.Black;
		this.lblEbayFeesFixed.FromColor = System.Drawing.Color.Transparent;
		this.lblEbayFeesFixed.Name = "lblEbayFeesFixed";
		this.lblEbayFeesFixed.OrangeBox = false;
		this.lblEbayFeesFixed.ToColor = System.Drawing.Color.Transparent;
		// 
		// udEbayGrPrPercent
		// 
		this.udEbayGrPrPercent.DecimalPlaces = 2;
		resources.ApplyResources(this.udEbayGrPrPercent, "udEbayGrPrPercent");
		this.udEbayGrPrPercent.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udEbayGrPrPercent.Name = "udEbayGrPrPercent";
		// 
		// cbEbayGrPrIfblCatPercent
		// 
		resources.ApplyResources(this.cbEbayGrPrIfblCatPercent, "cbEbayGrPrIfblCatPercent");
		this.cbEbayGrPrIfblCatPercent.Name = "cbEbayGrPrIfblCatPercent";
		this.cbEbayGrPrIfblCatPercent.UseVisualStyleBackColor = true;
		this.cbEbayGrPrIfblCatPercent.CheckStateChanged += new System.EventHandler(this.cbEbayGrPrIfblCatPercent_CheckStateChanged);
		// 
		// lblEbayGrPrIfblCatPercent
		// 
		resources.ApplyResources(this.lblEbayGrPrIfblCatPercent, "lblEbayGrPrIfblCatPercent");
		this.lblEbayGrPrIfblCatPercent.BorderColor = System.Drawing.Color.Transparent;
		this.lblEbayGrPrIfblCatPercent.BorderWidth = 0;
		this.lblEbayGrPrIfblCatPercent.ForeColor = System.Drawing.Color.Black;
		this.lblEbayGrPrIfblCatPercent.FromColor = System.Drawing.Color.Transparent;
		this.lblEbayGrPrIfblCatPercent.Name = "lblEbayGrPrIfblCatPercent";
		this.lblEbayGrPrIfblCatPercent.OrangeBox = false;
		this.lblEbayGrPrIfblCatPercent.ToColor = System.Drawing.Color.Transparent;
		// 
		// cbEbayMinGrPr
		// 
		resources.ApplyResources(this.cbEbayMinGrPr, "cbEbayMinGrPr");
		this.cbEbayMinGrPr.Name = "cbEbayMinGrPr";
		this.cbEbayMinGrPr.UseVisualStyleBackColor = true;
		this.cbEbayMinGrPr.CheckStateChanged += new System.EventHandler(this.cbEbayMinGrPr_CheckStateChanged);
		// 
		// udEbayMinGrPrFixed
		// 
		this.udEbayMinGrPrFixed.DecimalPlaces = 2;
		resources.ApplyResources(this.udEbayMinGrPrFixed, "udEbayMinGrPrFixed");
		this.udEbayMinGrPrFixed.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udEbayMinGrPrFixed.Name = "udEbayMinGrPrFixed";
		// 
		// udEbayCatFactorPercent
		// 
		resources.ApplyResources(this.udEbayCatFactorPercent, "udEbayCatFactorPercent");
		this.udEbayCatFactorPercent.Maximum = new decimal(new int[] { 100000, 0, 0, 0});
		this.udEbayCatFactorPercent.Minimum = new decimal(new int[] { 1, 0, 0, 0});
		this.udEbayCatFactorPercent.Name = "udEbayCatFactorPercent";
		this.udEbayCatFactorPercent.Value = new decimal(new int[] { 10, 0, 0, 0});
		// 
		// lblEbayCatFactorPercent
		// 
		resources.ApplyResources(this.lblEbayCatFactorPercent, "lblEbayCatFactorPercent");
		this.lblEbayCatFactorPercent.BorderColor = System.Drawing.Color.Transparent;
		this.lblEbayCatFactorPercent.BorderWidth = 0;
		this.lblEbayCatFactorPercent.ForeColor = System.Drawing.Color.Black;
		this.lblEbayCatFactorPercent.FromColor = System.Drawing.Color.Transparent;
		this.lblEbayCatFactorPercent.Name = "lblEbayCatFactorPercent";
		this.lblEbayCatFactorPercent.OrangeBox = false;
		this.lblEbayCatFactorPercent.ToColor = System.Drawing.Color.Transparent;
		// 
		// udEbayGrPrIfblCatPercent
		// 
		resources.ApplyResources(this.udEbayGrPrIfblCatPercent, "udEbayGrPrIfblCatPercent");
		this.udEbayGrPrIfblCatPercent.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udEbayGrPrIfblCatPercent.Name = "udEbayGrPrIfblCatPercent";
		// 
		// udReferralfee
		// 
		resources.ApplyResources(this.udReferralfee, "udReferralfee");
		this.udReferralfee.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udReferralfee.Name = "udReferralfee";
		this.udReferralfee.Value = new decimal(new int[] { 1000, 0, 0, 0});
		// 
		// label11
		// 
		resources.ApplyResources(this.label11, "label11");
		this.label11.Name = "label11";
		// 
		// chkArtNrAmazon
		// 
		resources.ApplyResources(this.chkArtNrAmazon, "chkArtNrAmazon");
		this.chkArtNrAmazon.Name = "chkArtNrAmazon";
		this.chkArtNrAmazon.UseVisualStyleBackColor = true;
		// 
		// chkActionOption2
		// 
		resources.ApplyResources(this.chkActionOption2, "chkActionOption2");
		this.chkActionOption2.Name = "chkActionOption2";
		this.chkActionOption2.UseVisualStyleBackColor = true;
		// 
		// chkUseAmazonDecimals
		// 
		resources.ApplyResources(this.chkUseAmazonDecimals, "chkUseAmazonDecimals");
		this.chkUseAmazonDecimals.Name = "chkUseAmazonDecimals";
		this.chkUseAmazonDecimals.UseVisualStyleBackColor = true;
		this.chkUseAmazonDecimals.CheckedChanged += new System.EventHandler(this.chkUseAmazonDecimals_CheckedChanged);
		// 
		// label21
		// 
		resources.ApplyResources(this.label21, "label21");
		this.label21.Name = "label21";
		// 
		// chkOhneFeesAnAmazon
		// 
		resources.ApplyResources(this.chkOhneFeesAnAmazon, "chkOhneFeesAnAmazon");
		this.chkOhneFeesAnAmazon.Name = "chkOhneFeesAnAmazon";
		this.chkOhneFeesAnAmazon.UseVisualStyleBackColor = true;
		this.chkOhneFeesAnAmazon.CheckStateChanged += new System.EventHandler(this.chkOhneFeesAnAmazon_CheckStateChanged);
		// 
		// udAmazonKostenFixed
		// 
		resources.ApplyResources(this.udAmazonKostenFixed, "udAmazonKostenFixed");
		this.udAmazonKostenFixed.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udAmazonKostenFixed.Name = "udAmazonKostenFixed";
		this.udAmazonKostenFixed.Value = new decimal(new int[] { 999999, 0, 0, 0});
		// 
		// label22
		// 
		resources.ApplyResources(this.label22, "label22");
		this.label22.Name = "label22";
		// 
		// cmbAmazonDecimals
		// 
		this.cmbAmazonDecimals.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cmbAmazonDecimals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbAmazonDecimals.FormattingEnabled = true;
		resources.ApplyResources(this.cmbAmazonDecimals, "cmbAmazonDecimals");
		this.cmbAmazonDecimals.ListViewEx = null;
		this.cmbAmazonDecimals.Name = "cmbAmazonDecimals";
		// 
		// chkActionOption1
		// 
		resources.ApplyResources(this.chkActionOption1, "chkActionOption1");
		this.chkActionOption1.Name = "chkActionOption1";
		this.chkActionOption1.UseVisualStyleBackColor = true;
		// 
		// grpExport
		// 
		this.grpExport.Controls.Add(this.chkExport1);
		this.grpExport.Controls.Add(this.chkExport2);
		this.grpExport.Controls.Add(this.chkExport3);
		this.grpExport.Controls.Add(this.chkExport4);
		this.grpExport.Controls.Add(this.chkExport5);
		this.grpExport.Controls.Add(this.chkExport6);
		this.grpExport.Controls.Add(this.chkExport7);
		this.grpExport.Controls.Add(this.chkExport8);
		this.grpExport.Controls.Add(this.chkExport9);
		this.grpExport.Controls.Add(this.chkExport10);
		this.grpExport.Controls.Add(this.chkExport11);
		this.grpExport.Controls.Add(this.chkExport12);
		this.grpExport.Controls.Add(this.chkExport13);
		this.grpExport.Controls.Add(this.chkExport14);
		this.grpExport.Controls.Add(this.chkExport15);
		this.grpExport.Controls.Add(this.tbPicklisteSetting);
		resources.ApplyResources(this.grpExport, "grpExport");
		this.grpExport.Name = "grpExport";
		this.grpExport.TabStop = false;
		// 
		// chkExport1
		// 
		resources.ApplyResources(this.chkExport1, "chkExport1");
		this.chkExport1.Name = "chkExport1";
		this.chkExport1.UseVisualStyleBackColor = true;
		this.chkExport1.CheckedChanged += new System.EventHandler(this.chkExport1_CheckedChanged);
		// 
		// chkExport2
		// 
		resources.ApplyResources(this.chkExport2, "chkExport2");
		this.chkExport2.Name = "chkExport2";
		this.chkExport2.UseVisualStyleBackColor = true;
		this.chkExport2.CheckedChanged += new System.EventHandler(this.chkExport2_CheckedChanged);
		// 
		// chkExport3
		// 
		resources.ApplyResources(this.chkExport3, "chkExport3");
		this.chkExport3.Name = "chkExport3";
		this.chkExport3.UseVisualStyleBackColor = true;
		this.chkExport3.CheckedChanged += new System.EventHandler(this.chkExport3_CheckedChanged);
		// 
		// chkExport4
		// 
		resources.ApplyResources(this.chkExport4, "chkExport4");
		this.chkExport4.Name = "chkExport4";
		this.chkExport4.UseVisualStyleBackColor = true;
		this.chkExport4.CheckedChanged += new System.EventHandler(this.chkExport4_CheckedChanged);
		// 
		// chkExport5
		// 
		resources.ApplyResources(this.chkExport5, "chkExport5");
		this.chkExport5.Name = "chkExport5";
		this.chkExport5.UseVisualStyleBackColor = true;
		this.chkExport5.CheckedChanged += new System.EventHandler(this.chkExport5_CheckedChanged);
		// 
		// chkExport6
		// 
		resources.ApplyResources(this.chkExport6, "chkExport6");
		this.chkExport6.Name = "chkExport6";
		this.chkExport6.UseVisualStyleBackColor = true;
		this.chkExport6.CheckedChanged += new System.EventHandler(this.chkExport6_CheckedChanged);
		// 
		// chkExport7
		// 
		resources.ApplyResources(this.chkExport7, "chkExport7");
		this.chkExport7.Name = "chkExport7";
		this.chkExport7.UseVisualStyleBackColor = true;
		this.chkExport7.CheckStateChanged += new System.EventHandler(this.chkExport7_CheckStateChanged);
		// 
		// chkExport8
		// 
		resources.ApplyResources(this.chkExport8, "chkExport8");
		this.chkExport8.Name = "chkExport8";
		this.chkExport8.UseVisualStyleBackColor = true;
		this.chkExport8.CheckedChanged += new System.EventHandler(this.chkExport8_CheckedChanged);
		// 
		// chkExport9
		// 
		resources.ApplyResources(this.chkExport9, "chkExport9");
		this.chkExport9.Name = "chkExport9";
		this.chkExport9.UseVisualStyleBackColor = true;
		this.chkExport9.CheckedChanged += new System.EventHandler(this.chkExport9_CheckedChanged);
		// 
		// chkExport10
		// 
		resources.ApplyResources(this.chkExport10, "chkExport10");
		this.chkExport10.Name = "chkExport10";
		this.chkExport10.UseVisualStyleBackColor = true;
		this.chkExport10.CheckedChanged += new System.EventHandler(this.chkExport10_CheckedChanged);
		// 
		// chkExport11
		// 
		resources.ApplyResources(this.chkExport11, "chkExport11");
		this.chkExport11.Name = "chkExport11";
		this.chkExport11.UseVisualStyleBackColor = true;
		this.chkExport11.CheckedChanged += new System.EventHandler(this.chkExport11_CheckedChanged);
		// 
		// chkExport12
		// 
		resources.ApplyResources(this.chkExport12, "chkExport12");
		this.chkExport12.Name = "chkExport12";
		this.chkExport12.UseVisualStyleBackColor = true;
		this.chkExport12.CheckStateChanged += new System.EventHandler(this.chkExport12_CheckStateChanged);
		// 
		// chkExport13
		// 
		resources.ApplyResources(this.chkExport13, "chkExport13");
		this.chkExport13.Name = "chkExport13";
		this.chkExport13.UseVisualStyleBackColor = true;
		this.chkExport13.CheckedChanged += new System.EventHandler(this.chkExport13_CheckedChanged);
		// 
		// chkExport14
		// 
		resources.ApplyResources(this.chkExport14, "chkExport14");
		this.chkExport14.Name = "chkExport14";
		this.chkExport14.UseVisualStyleBackColor = true;
		this.chkExport14.CheckedChanged += new System.EventHandler(this.chkExport14_CheckedChanged);
		// 
		// chkExport15
		// 
		resources.ApplyResources(this.chkExport15, "chkExport15");
		this.chkExport15.Name = "chkExport15";
		this.chkExport15.UseVisualStyleBackColor = true;
		this.chkExport15.CheckStateChanged += new System.EventHandler(this.chkExport15_CheckStateChanged);
		// 
		// tbPicklisteSetting
		// 
		this.tbPicklisteSetting.Controls.Add(this.tabPage1);
		this.tbPicklisteSetting.Controls.Add(this.tabPage2);
		this.tbPicklisteSetting.Controls.Add(this.tabPage3);
		this.tbPicklisteSetting.Controls.Add(this.tabPage4);
		this.tbPicklisteSetting.Controls.Add(this.tabPage5);
		this.tbPicklisteSetting.Controls.Add(this.tabPage6);
		this.tbPicklisteSetting.Controls.Add(this.tabPage7);
		this.tbPicklisteSetting.Controls.Add(this.tabPage8);
		this.tbPicklisteSetting.Controls.Add(this.tabPage9);
		this.tbPicklisteSetting.Controls.Add(this.tabPage10);
		this.tbPicklisteSetting.Controls.Add(this.tabPage11);
		this.tbPicklisteSetting.Controls.Add(this.tabPage12);
		this.tbPicklisteSetting.Controls.Add(this.tabPage13);
		this.tbPicklisteSetting.Controls.Add(this.tabPage14);
		this.tbPicklisteSetting.Controls.Add(this.tabPage15);
		this.tbPicklisteSetting.HoverColor = System.Drawing.Color.FromArgb(224, 232, 246);
		resources.ApplyResources(this.tbPicklisteSetting, "tbPicklisteSetting");
		this.tbPicklisteSetting.Name = "tbPicklisteSetting";
		this.tbPicklisteSetting.SelectedColor = System.Drawing.Color.FromArgb(178, 201, 228);
		this.tbPicklisteSetting.SelectedIndex = 0;
		this.tbPicklisteSetting.TextColor = System.Drawing.Color.Black;
		this.tbPicklisteSetting.TextHoverColor = System.Drawing.Color.Black;
		this.tbPicklisteSetting.TextSelectedColor = System.Drawing.Color.Black;
		// 
		// tabPage1
		// 
		this.tabPage1.Controls.Add(this.grpTabPage1);
		resources.ApplyResources(this.tabPage1, "tabPage1");
		this.tabPage1.Name = "tabPage1";
		this.tabPage1.UseVisualStyleBackColor = true;
		// 
		// grpTabPage1
		// 
		resources.ApplyResources(this.grpTabPage1, "grpTabPage1");
		this.grpTabPage1.Controls.Add(this.chkTabPage1Option);
		this.grpTabPage1.Controls.Add(this.rbTabPage1a);
		this.grpTabPage1.Controls.Add(this.rbTabPage1b);
		this.grpTabPage1.Controls.Add(this.btnTabPage1);
		this.grpTabPage1.Controls.Add(this.lvTabPage1);
		this.grpTabPage1.Name = "grpTabPage1";
		this.grpTabPage1.TabStop = false;
		// 
		// chkTabPage1Option
		// 
		resources.ApplyResources(this.chkTabPage1Option, "chkTabPage1Option");
		this.chkTabPage1Option.Name = "chkTabPage1Option";
		this.chkTabPage1Option.UseVisualStyleBackColor = true;
		// 
		// rbTabPage1a
		// 
		resources.ApplyResources(this.rbTabPage1a, "rbTabPage1a");
		this.rbTabPage1a.Name = "rbTabPage1a";
		this.rbTabPage1a.TabStop = true;
		this.rbTabPage1a.UseVisualStyleBackColor = true;
		// 
		// rbTabPage1b
		// 
		resources.ApplyResources(this.rbTabPage1b, "rbTabPage1b");
		this.rbTabPage1b.Name = "rbTabPage1b";
		this.rbTabPage1b.TabStop = true;
		this.rbTabPage1b.UseVisualStyleBackColor = true;
		// 
		// btnTabPage1
		// 
		resources.ApplyResources(this.btnTabPage1, "btnTabPage1");
		this.btnTabPage1.Name = "btnTabPage1";
		this.btnTabPage1.UseVisualStyleBackColor = true;
		this.btnTabPage1.Click += new System.EventHandler(this.btnTabPage1_Click);
		// 
		// lvTabPage1
		// 
		this.lvTabPage1.AllowColumnReorder = true;
		this.lvTabPage1.AutoEvents = true;
		this.lvTabPage1.AutoResizeLastColumn = false;
		this.lvTabPage1.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage1, "lvTabPage1");
		this.lvTabPage1.DontMoveEditControl = false;
		this.lvTabPage1.DontUseNotEditableRows = false;
		this.lvTabPage1.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage1.FilterVerunden = true;
		this.lvTabPage1.FullRowSelect = true;
		this.lvTabPage1.GridLines = true;
		this.lvTabPage1.HeaderImageWidth = 16;
		this.lvTabPage1.HelpButton = null;
		this.lvTabPage1.HelpURL = "";
		this.lvTabPage1.HelpURLMulti = null;
		this.lvTabPage1.HideSelection = false;
		this.lvTabPage1.InitalCheckedStatus = true;
		this.lvTabPage1.ItemHeight = 16;
		this.lvTabPage1.CYLATROCheckBoxes = true;
		this.lvTabPage1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage1.cylatroObjectType = null;
		this.lvTabPage1.ListViewID = 0;
		this.lvTabPage1.Name = "lvTabPage1";
		this.lvTabPage1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage1.NotEditableRows")));
		this.lvTabPage1.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage1.OptSQL")));
		this.lvTabPage1.RefreshAllowed = true;
		this.lvTabPage1.SaveButton = null;
		this.lvTabPage1.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage1.ShowEditToolTip = false;
		this.lvTabPage1.ShowEditToolTipDuration = 2000;
		this.lvTabPage1.SQLFrame = null;
		this.lvTabPage1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage1.SQLOverFill")));
		this.lvTabPage1.SummaryControl = null;
		this.lvTabPage1.ToggleWhiteAndGray = false;
		this.lvTabPage1.TopConstraintForSqlMode = 0;
		this.lvTabPage1.UseCompatibleStateImageBehavior = false;
		this.lvTabPage1.View = System.Windows.Forms.View.Details;
		this.lvTabPage1.VirtualMode = true;
		this.lvTabPage1.VisibleRows = 60;
		// 
		// tabPage2
		// 
		this.tabPage2.Controls.Add(this.grpTabPage2);
		resources.ApplyResources(this.tabPage2, "tabPage2");
		this.tabPage2.Name = "tabPage2";
		this.tabPage2.UseVisualStyleBackColor = true;
		// 
		// grpTabPage2
		// 
		resources.ApplyResources(this.grpTabPage2, "grpTabPage2");
		this.grpTabPage2.Controls.Add(this.btnTabPage2);
		this.grpTabPage2.Controls.Add(this.lvTabPage2);
		this.grpTabPage2.Name = "grpTabPage2";
		this.grpTabPage2.TabStop = false;
		// 
		// btnTabPage2
		// 
		resources.ApplyResources(this.btnTabPage2, "btnTabPage2");
		this.btnTabPage2.Name = "btnTabPage2";
		this.btnTabPage2.UseVisualStyleBackColor = true;
		this.btnTabPage2.Click += new System.EventHandler(this.btnTabPage2_Click);
		// 
		// lvTabPage2
		// 
		this.lvTabPage2.AllowColumnReorder = true;
		this.lvTabPage2.AutoEvents = true;
		this.lvTabPage2.AutoResizeLastColumn = false;
		this.lvTabPage2.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage2, "lvTabPage2");
		this.lvTabPage2.DontMoveEditControl = false;
		this.lvTabPage2.DontUseNotEditableRows = false;
		this.lvTabPage2.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage2.FilterVerunden = true;
		this.lvTabPage2.FullRowSelect = true;
		this.lvTabPage2.GridLines = true;
		this.lvTabPage2.HeaderImageWidth = 16;
		this.lvTabPage2.HelpButton = null;
		this.lvTabPage2.HelpURL = "";
		this.lvTabPage2.HelpURLMulti = null;
		this.lvTabPage2.HideSelection = false;
		this.lvTabPage2.InitalCheckedStatus = true;
		this.lvTabPage2.ItemHeight = 16;
		this.lvTabPage2.CYLATROCheckBoxes = true;
		this.lvTabPage2.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage2.cylatroObjectType = null;
		this.lvTabPage2.ListViewID = 0;
		this.lvTabPage2.Name = "lvTabPage2";
		this.lvTabPage2.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage2.NotEditableRows")));
		this.lvTabPage2.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage2.OptSQL")));
		this.lvTabPage2.RefreshAllowed = true;
		this.lvTabPage2.SaveButton = null;
		this.lvTabPage2.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage2.ShowEditToolTip = false;
		this.lvTabPage2.ShowEditToolTipDuration = 2000;
		this.lvTabPage2.SQLFrame = null;
		this.lvTabPage2.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage2.SQLOverFill")));
		this.lvTabPage2.SummaryControl = null;
		this.lvTabPage2.ToggleWhiteAndGray = false;
		this.lvTabPage2.TopConstraintForSqlMode = 0;
		this.lvTabPage2.UseCompatibleStateImageBehavior = false;
		this.lvTabPage2.View = System.Windows.Forms.View.Details;
		this.lvTabPage2.VirtualMode = true;
		this.lvTabPage2.VisibleRows = 60;
		// 
		// tabPage3
		// 
		this.tabPage3.Controls.Add(this.grpTabPage3);
		resources.ApplyResources(this.tabPage3, "tabPage3");
		this.tabPage3.Name = "tabPage3";
		this.tabPage3.UseVisualStyleBackColor = true;
		// 
		// grpTabPage3
		// 
		this.grpTabPage3.Controls.Add(this.chkTabPage3a);
		this.grpTabPage3.Controls.Add(this.chkTabPage3b);
		this.grpTabPage3.Controls.Add(this.chkTabPage3c);
		this.grpTabPage3.Controls.Add(this.btnTabPage3);
		this.grpTabPage3.Controls.Add(this.lvTabPage3);
		resources.ApplyResources(this.grpTabPage3, "grpTabPage3");
		this.grpTabPage3.Name = "grpTabPage3";
		this.grpTabPage3.TabStop = false;
		// 
		// chkTabPage3a
		// 
		resources.ApplyResources(this.chkTabPage3a, "chkTabPage3a");
		this.chkTabPage3a.Name = "chkTabPage3a";
		this.chkTabPage3a.UseVisualStyleBackColor = true;
		// 
		// chkTabPage3b
		// 
		resources.ApplyResources(this.chkTabPage3b, "chkTabPage3b");
		this.chkTabPage3b.Name = "chkTabPage3b";
		this.chkTabPage3b.UseVisualStyleBackColor = true;
		this.chkTabPage3b.CheckedChanged += new System.EventHandler(this.chkTabPage3b_CheckedChanged);
		// 
		// chkTabPage3c
		// 
		resources.ApplyResources(this.chkTabPage3c, "chkTabPage3c");
		this.chkTabPage3c.Name = "chkTabPage3c";
		this.chkTabPage3c.UseVisualStyleBackColor = true;
		// 
		// btnTabPage3
		// 
		resources.ApplyResources(this.btnTabPage3, "btnTabPage3");
		this.btnTabPage3.Name = "btnTabPage3";
		this.btnTabPage3.UseVisualStyleBackColor = true;
		this.btnTabPage3.Click += new System.EventHandler(this.btnTabPage3_Click);
		// 
		// lvTabPage3
		// 
		this.lvTabPage3.AllowColumnReorder = true;
		this.lvTabPage3.AutoEvents = true;
		this.lvTabPage3.AutoResizeLastColumn = false;
		this.lvTabPage3.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage3, "lvTabPage3");
		this.lvTabPage3.DontMoveEditControl = false;
		this.lvTabPage3.DontUseNotEditableRows = false;
		this.lvTabPage3.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage3.FilterVerunden = true;
		this.lvTabPage3.FullRowSelect = true;
		this.lvTabPage3.GridLines = true;
		this.lvTabPage3.HeaderImageWidth = 16;
		this.lvTabPage3.HelpButton = null;
		this.lvTabPage3.HelpURL = "";
		this.lvTabPage3.HelpURLMulti = null;
		this.lvTabPage3.HideSelection = false;
		this.lvTabPage3.InitalCheckedStatus = true;
		this.lvTabPage3.ItemHeight = 16;
		this.lvTabPage3.CYLATROCheckBoxes = true;
		this.lvTabPage3.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage3.cylatroObjectType = null;
		this.lvTabPage3.ListViewID = 0;
		this.lvTabPage3.Name = "lvTabPage3";
		this.lvTabPage3.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage3.NotEditableRows")));
		this.lvTabPage3.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage3.OptSQL")));
		this.lvTabPage3.RefreshAllowed = true;
		this.lvTabPage3.SaveButton = null;
		this.lvTabPage3.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage3.ShowEditToolTip = false;
		this.lvTabPage3.ShowEditToolTipDuration = 2000;
		this.lvTabPage3.SQLFrame = null;
		this.lvTabPage3.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage3.SQLOverFill")));
		this.lvTabPage3.SummaryControl = null;
		this.lvTabPage3.ToggleWhiteAndGray = false;
		this.lvTabPage3.TopConstraintForSqlMode = 0;
		this.lvTabPage3.UseCompatibleStateImageBehavior = false;
		this.lvTabPage3.View = System.Windows.Forms.View.Details;
		this.lvTabPage3.VirtualMode = true;
		this.lvTabPage3.VisibleRows = 60;
		// 
		// tabPage4
		// 
		this.tabPage4.Controls.Add(this.grpTabPage4);
		resources.ApplyResources(this.tabPage4, "tabPage4");
		this.tabPage4.Name = "tabPage4";
		this.tabPage4.UseVisualStyleBackColor = true;
		// 
		// grpTabPage4
		// 
		this.grpTabPage4.Controls.Add(this.btnNonEuro);
		this.grpTabPage4.Controls.Add(this.lvTabPage4);
		this.grpTabPage4.Controls.Add(this.btnEuro);
		this.grpTabPage4.Controls.Add(this.btnTabPage4);
		resources.ApplyResources(this.grpTabPage4, "grpTabPage4");
		this.grpTabPage4.Name = "grpTabPage4";
		this.grpTabPage4.TabStop = false;
		// 
		// btnNonEuro
		// 
		resources.ApplyResources(this.btnNonEuro, "btnNonEuro");
		this.btnNonEuro.Image = global::melveFen.Properties.Resources.non_euro;
		this.btnNonEuro.Name = "btnNonEuro";
		this.btnNonEuro.UseVisualStyleBackColor = true;
		this.btnNonEuro.Click += new System.EventHandler(this.btnNonEuro_Click);
		// 
		// lvTabPage4
		// 
		this.lvTabPage4.AllowColumnReorder = true;
		this.lvTabPage4.AutoEvents = true;
		this.lvTabPage4.AutoResizeLastColumn = false;
		this.lvTabPage4.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage4, "lvTabPage4");
		this.lvTabPage4.DontMoveEditControl = false;
		this.lvTabPage4.DontUseNotEditableRows = false;
		this.lvTabPage4.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage4.FilterVerunden = true;
		this.lvTabPage4.FullRowSelect = true;
		this.lvTabPage4.GridLines = true;
		this.lvTabPage4.HeaderImageWidth = 16;
		this.lvTabPage4.HelpButton = null;
		this.lvTabPage4.HelpURL = "";
		this.lvTabPage4.HelpURLMulti = null;
		this.lvTabPage4.HideSelection = false;
		this.lvTabPage4.InitalCheckedStatus = true;
		this.lvTabPage4.ItemHeight = 16;
		this.lvTabPage4.CYLATROCheckBoxes = true;
		this.lvTabPage4.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage4.cylatroObjectType = null;
		this.lvTabPage4.ListViewID = 0;
		this.lvTabPage4.Name = "lvTabPage4";
		this.lvTabPage4.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage4.NotEditableRows")));
		this.lvTabPage4.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage4.OptSQL")));
		this.lvTabPage4.RefreshAllowed = true;
		this.lvTabPage4.SaveButton = null;
		this.lvTabPage4.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage4.ShowEditToolTip = false;
		this.lvTabPage4.ShowEditToolTipDuration = 2000;
		this.lvTabPage4.SQLFrame = null;
		this.lvTabPage4.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage4.SQLOverFill")));
		this.lvTabPage4.SummaryControl = null;
		this.lvTabPage4.ToggleWhiteAndGray = false;
		this.lvTabPage4.TopConstraintForSqlMode = 0;
		this.lvTabPage4.UseCompatibleStateImageBehavior = false;
		this.lvTabPage4.View = System.Windows.Forms.View.Details;
		this.lvTabPage4.VirtualMode = true;
		this.lvTabPage4.VisibleRows = 60;
		// 
		// btnEuro
		// 
		resources.ApplyResources(this.btnEuro, "btnEuro");
		this.btnEuro.Image = global::melveFen.Properties.Resources.euro;
		this.btnEuro.Name = "btnEuro";
		this.btnEuro.UseVisualStyleBackColor = true;
		this.btnEuro.Click += new System.EventHandler(this.btnEuro_Click);
		// 
		// btnTabPage4
		// 
		resources.ApplyResources(this.btnTabPage4, "btnTabPage4");
		this.btnTabPage4.Name = "btnTabPage4";
		this.btnTabPage4.UseVisualStyleBackColor = true;
		this.btnTabPage4.Click += new System.EventHandler(this.btnTabPage4_Click);
		// 
		// tabPage5
		// 
		this.tabPage5.Controls.Add(this.grpTabPage5);
		resources.ApplyResources(this.tabPage5, "tabPage5");
		this.tabPage5.Name = "tabPage5";
		this.tabPage5.UseVisualStyleBackColor = true;
		// 
		// grpTabPage5
		// 
		this.grpTabPage5.Controls.Add(this.btnTabPage5a);
		this.grpTabPage5.Controls.Add(this.btnTabPage5b);
		this.grpTabPage5.Controls.Add(this.lvTabPage5);
		this.grpTabPage5.Controls.Add(this.lblTabPage5a);
		this.grpTabPage5.Controls.Add(this.udTabPage5a);
		this.grpTabPage5.Controls.Add(this.lblTabPage5b);
		this.grpTabPage5.Controls.Add(this.udTabPage5b);
		resources.ApplyResources(this.grpTabPage5, "grpTabPage5");
		this.grpTabPage5.Name = "grpTabPage5";
		this.grpTabPage5.TabStop = false;
		// 
		// btnTabPage5a
		// 
		resources.ApplyResources(this.btnTabPage5a, "btnTabPage5a");
		this.btnTabPage5a.Name = "btnTabPage5a";
		this.btnTabPage5a.UseVisualStyleBackColor = true;
		this.btnTabPage5a.Click += new System.EventHandler(this.btnTabPage5a_Click);
		// 
		// btnTabPage5b
		// 
		resources.ApplyResources(this.btnTabPage5b, "btnTabPage5b");
		this.btnTabPage5b.Name = "btnTabPage5b";
		this.btnTabPage5b.UseVisualStyleBackColor = true;
		this.btnTabPage5b.Click += new System.EventHandler(this.btnTabPage5b_Click);
		// 
		// lvTabPage5
		// 
		this.lvTabPage5.AllowColumnReorder = true;
		this.lvTabPage5.AutoEvents = true;
		this.lvTabPage5.AutoResizeLastColumn = false;
		this.lvTabPage5.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage5, "lvTabPage5");
		this.lvTabPage5.DontMoveEditControl = false;
		this.lvTabPage5.DontUseNotEditableRows = false;
		this.lvTabPage5.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage5.FilterVerunden = true;
		this.lvTabPage5.FullRowSelect = true;
		this.lvTabPage5.GridLines = true;
		this.lvTabPage5.HeaderImageWidth = 16;
		this.lvTabPage5.HelpButton = null;
		this.lvTabPage5.HelpURL = "";
		this.lvTabPage5.HelpURLMulti = null;
		this.lvTabPage5.HideSelection = false;
		this.lvTabPage5.InitalCheckedStatus = true;
		this.lvTabPage5.ItemHeight = 16;
		this.lvTabPage5.CYLATROCheckBoxes = true;
		this.lvTabPage5.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage5.cylatroObjectType = null;
		this.lvTabPage5.ListViewID = 0;
		this.lvTabPage5.Name = "lvTabPage5";
		this.lvTabPage5.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage5.NotEditableRows")));
		this.lvTabPage5.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage5.OptSQL")));
		this.lvTabPage5.RefreshAllowed = true;
		this.lvTabPage5.SaveButton = null;
		this.lvTabPage5.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage5.ShowEditToolTip = false;
		this.lvTabPage5.ShowEditToolTipDuration = 2000;
		this.lvTabPage5.SQLFrame = null;
		this.lvTabPage5.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage5.SQLOverFill")));
		this.lvTabPage5.SummaryControl = null;
		this.lvTabPage5.ToggleWhiteAndGray = false;
		this.lvTabPage5.TopConstraintForSqlMode = 0;
		this.lvTabPage5.UseCompatibleStateImageBehavior = false;
		this.lvTabPage5.View = System.Windows.Forms.View.Details;
		this.lvTabPage5.VirtualMode = true;
		this.lvTabPage5.VisibleRows = 60;
		// 
		// lblTabPage5a
		// 
		resources.ApplyResources(this.lblTabPage5a, "lblTabPage5a");
		this.lblTabPage5a.Name = "lblTabPage5a";
		// 
		// udTabPage5a
		// 
		resources.ApplyResources(this.udTabPage5a, "udTabPage5a");
		this.udTabPage5a.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udTabPage5a.Name = "udTabPage5a";
		this.udTabPage5a.Value = new decimal(new int[] { 1, 0, 0, 0});
		// 
		// lblTabPage5b
		// 
		resources.ApplyResources(this.lblTabPage5b, "lblTabPage5b");
		this.lblTabPage5b.Name = "lblTabPage5b";
		// 
		// udTabPage5b
		// 
		resources.ApplyResources(this.udTabPage5b, "udTabPage5b");
		this.udTabPage5b.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udTabPage5b.Name = "udTabPage5b";
		this.udTabPage5b.Value = new decimal(new int[] { 1000, 0, 0, 0});
		// 
		// tabPage6
		// 
		this.tabPage6.Controls.Add(this.grpTabPage6);
		resources.ApplyResources(this.tabPage6, "tabPage6");
		this.tabPage6.Name = "tabPage6";
		this.tabPage6.UseVisualStyleBackColor = true;
		// 
		// grpTabPage6
		// 
		this.grpTabPage6.Controls.Add(this.chkTabPage6Option);
		this.grpTabPage6.Controls.Add(this.btnTabPage6);
		this.grpTabPage6.Controls.Add(this.lvTabPage6);
		resources.ApplyResources(this.grpTabPage6, "grpTabPage6");
		this.grpTabPage6.Name = "grpTabPage6";
		this.grpTabPage6.TabStop = false;
		// 
		// chkTabPage6Option
		// 
		resources.ApplyResources(this.chkTabPage6Option, "chkTabPage6Option");
		this.chkTabPage6Option.Name = "chkTabPage6Option";
		this.chkTabPage6Option.UseVisualStyleBackColor = true;
		// 
		// btnTabPage6
		// 
		resources.ApplyResources(this.btnTabPage6, "btnTabPage6");
		this.btnTabPage6.Name = "btnTabPage6";
		this.btnTabPage6.UseVisualStyleBackColor = true;
		this.btnTabPage6.Click += new System.EventHandler(this.btnTabPage6_Click);
		// 
		// lvTabPage6
		// 
		this.lvTabPage6.AllowColumnReorder = true;
		this.lvTabPage6.AutoEvents = true;
		this.lvTabPage6.AutoResizeLastColumn = false;
		this.lvTabPage6.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage6, "lvTabPage6");
		this.lvTabPage6.DontMoveEditControl = false;
		this.lvTabPage6.DontUseNotEditableRows = false;
		this.lvTabPage6.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage6.FilterVerunden = true;
		this.lvTabPage6.FullRowSelect = true;
		this.lvTabPage6.GridLines = true;
		this.lvTabPage6.HeaderImageWidth = 16;
		this.lvTabPage6.HelpButton = null;
		this.lvTabPage6.HelpURL = "";
		this.lvTabPage6.HelpURLMulti = null;
		this.lvTabPage6.HideSelection = false;
		this.lvTabPage6.InitalCheckedStatus = true;
		this.lvTabPage6.ItemHeight = 16;
		this.lvTabPage6.CYLATROCheckBoxes = true;
		this.lvTabPage6.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage6.cylatroObjectType = null;
		this.lvTabPage6.ListViewID = 0;
		this.lvTabPage6.Name = "lvTabPage6";
		this.lvTabPage6.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage6.NotEditableRows")));
		this.lvTabPage6.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage6.OptSQL")));
		this.lvTabPage6.RefreshAllowed = true;
		this.lvTabPage6.SaveButton = null;
		this.lvTabPage6.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage6.ShowEditToolTip = false;
		this.lvTabPage6.ShowEditToolTipDuration = 2000;
		this.lvTabPage6.SQLFrame = null;
		this.lvTabPage6.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage6.SQLOverFill")));
		this.lvTabPage6.SummaryControl = null;
		this.lvTabPage6.ToggleWhiteAndGray = false;
		this.lvTabPage6.TopConstraintForSqlMode = 0;
		this.lvTabPage6.UseCompatibleStateImageBehavior = false;
		this.lvTabPage6.View = System.Windows.Forms.View.Details;
		this.lvTabPage6.VirtualMode = true;
		this.lvTabPage6.VisibleRows = 60;
		// 
		// tabPage7
		// 
		this.tabPage7.Controls.Add(this.grpTabPage7);
		resources.ApplyResources(this.tabPage7, "tabPage7");
		this.tabPage7.Name = "tabPage7";
		this.tabPage7.UseVisualStyleBackColor = true;
		// 
		// grpTabPage7
		// 
		this.grpTabPage7.Controls.Add(this.btnTabPage7);
		this.grpTabPage7.Controls.Add(this.lvTabPage7);
		resources.ApplyResources(this.grpTabPage7, "grpTabPage7");
		this.grpTabPage7.Name = "grpTabPage7";
		this.grpTabPage7.TabStop = false;
		// 
		// btnTabPage7
		// 
		resources.ApplyResources(this.btnTabPage7, "btnTabPage7");
		this.btnTabPage7.Name = "btnTabPage7";
		this.btnTabPage7.UseVisualStyleBackColor = true;
		this.btnTabPage7.Click += new System.EventHandler(this.btnTabPage7_Click);
		// 
		// lvTabPage7
		// 
		this.lvTabPage7.AllowColumnReorder = true;
		this.lvTabPage7.AutoEvents = true;
		this.lvTabPage7.AutoResizeLastColumn = false;
		this.lvTabPage7.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage7, "lvTabPage7");
		this.lvTabPage7.DontMoveEditControl = false;
		this.lvTabPage7.DontUseNotEditableRows = false;
		this.lvTabPage7.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage7.FilterVerunden = true;
		this.lvTabPage7.FullRowSelect = true;
		this.lvTabPage7.GridLines = true;
		this.lvTabPage7.HeaderImageWidth = 16;
		this.lvTabPage7.HelpButton = null;
		this.lvTabPage7.HelpURL = "";
		this.lvTabPage7.HelpURLMulti = null;
		this.lvTabPage7.HideSelection = false;
		this.lvTabPage7.InitalCheckedStatus = true;
		this.lvTabPage7.ItemHeight = 16;
		this.lvTabPage7.CYLATROCheckBoxes = true;
		this.lvTabPage7.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage7.cylatroObjectType = null;
		this.lvTabPage7.ListViewID = 0;
		this.lvTabPage7.Name = "lvTabPage7";
		this.lvTabPage7.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage7.NotEditableRows")));
		this.lvTabPage7.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage7.OptSQL")));
		this.lvTabPage7.RefreshAllowed = true;
		this.lvTabPage7.SaveButton = null;
		this.lvTabPage7.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage7.ShowEditToolTip = false;
		this.lvTabPage7.ShowEditToolTipDuration = 2000;
		this.lvTabPage7.SQLFrame = null;
		this.lvTabPage7.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage7.SQLOverFill")));
		this.lvTabPage7.SummaryControl = null;
		this.lvTabPage7.ToggleWhiteAndGray = false;
		this.lvTabPage7.TopConstraintForSqlMode = 0;
		this.lvTabPage7.UseCompatibleStateImageBehavior = false;
		this.lvTabPage7.View = System.Windows.Forms.View.Details;
		this.lvTabPage7.VirtualMode = true;
		this.lvTabPage7.VisibleRows = 60;
		// 
		// tabPage8
		// 
		this.tabPage8.Controls.Add(this.grpTabPage8);
		resources.ApplyResources(this.tabPage8, "tabPage8");
		this.tabPage8.Name = "tabPage8";
		this.tabPage8.UseVisualStyleBackColor = true;
		// 
		// grpTabPage8
		// 
		this.grpTabPage8.Controls.Add(this.btnTabPage8);
		this.grpTabPage8.Controls.Add(this.lvTabPage8);
		resources.ApplyResources(this.grpTabPage8, "grpTabPage8");
		this.grpTabPage8.Name = "grpTabPage8";
		this.grpTabPage8.TabStop = false;
		// 
		// btnTabPage8
		// 
		resources.ApplyResources(this.btnTabPage8, "btnTabPage8");
		this.btnTabPage8.Name = "btnTabPage8";
		this.btnTabPage8.UseVisualStyleBackColor = true;
		this.btnTabPage8.Click += new System.EventHandler(this.btnTabPage8_Click);
		// 
		// lvTabPage8
		// 
		this.lvTabPage8.AllowColumnReorder = true;
		this.lvTabPage8.AutoEvents = true;
		this.lvTabPage8.AutoResizeLastColumn = false;
		this.lvTabPage8.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage8, "lvTabPage8");
		this.lvTabPage8.DontMoveEditControl = false;
		this.lvTabPage8.DontUseNotEditableRows = false;
		this.lvTabPage8.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage8.FilterVerunden = true;
		this.lvTabPage8.FullRowSelect = true;
		this.lvTabPage8.GridLines = true;
		this.lvTabPage8.HeaderImageWidth = 16;
		this.lvTabPage8.HelpButton = null;
		this.lvTabPage8.HelpURL = "";
		this.lvTabPage8.HelpURLMulti = null;
		this.lvTabPage8.HideSelection = false;
		this.lvTabPage8.InitalCheckedStatus = true;
		this.lvTabPage8.ItemHeight = 16;
		this.lvTabPage8.CYLATROCheckBoxes = true;
		this.lvTabPage8.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage8.cylatroObjectType = null;
		this.lvTabPage8.ListViewID = 0;
		this.lvTabPage8.Name = "lvTabPage8";
		this.lvTabPage8.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage8.NotEditableRows")));
		this.lvTabPage8.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage8.OptSQL")));
		this.lvTabPage8.RefreshAllowed = true;
		this.lvTabPage8.SaveButton = null;
		this.lvTabPage8.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage8.ShowEditToolTip = false;
		this.lvTabPage8.ShowEditToolTipDuration = 2000;
		this.lvTabPage8.SQLFrame = null;
		this.lvTabPage8.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage8.SQLOverFill")));
		this.lvTabPage8.SummaryControl = null;
		this.lvTabPage8.ToggleWhiteAndGray = false;
		this.lvTabPage8.TopConstraintForSqlMode = 0;
		this.lvTabPage8.UseCompatibleStateImageBehavior = false;
		this.lvTabPage8.View = System.Windows.Forms.View.Details;
		this.lvTabPage8.VirtualMode = true;
		this.lvTabPage8.VisibleRows = 60;
		// 
		// tabPage9
		// 
		this.tabPage9.Controls.Add(this.grpTabPage9);
		resources.ApplyResources(this.tabPage9, "tabPage9");
		this.tabPage9.Name = "tabPage9";
		this.tabPage9.UseVisualStyleBackColor = true;
		// 
		// grpTabPage9
		// 
		this.grpTabPage9.Controls.Add(this.btnTabPage9);
		this.grpTabPage9.Controls.Add(this.lvTabPage9);
		resources.ApplyResources(this.grpTabPage9, "grpTabPage9");
		this.grpTabPage9.Name = "grpTabPage9";
		this.grpTabPage9.TabStop = false;
		// 
		// btnTabPage9
		// 
		resources.ApplyResources(this.btnTabPage9, "btnTabPage9");
		this.btnTabPage9.Name = "btnTabPage9";
		this.btnTabPage9.UseVisualStyleBackColor = true;
		this.btnTabPage9.Click += new System.EventHandler(this.btnTabPage9_Click);
		// 
		// lvTabPage9
		// 
		this.lvTabPage9.AllowColumnReorder = true;
		this.lvTabPage9.AutoEvents = true;
		this.lvTabPage9.AutoResizeLastColumn = false;
		this.lvTabPage9.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage9, "lvTabPage9");
		this.lvTabPage9.DontMoveEditControl = false;
		this.lvTabPage9.DontUseNotEditableRows = false;
		this.lvTabPage9.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage9.FilterVerunden = true;
		this.lvTabPage9.FullRowSelect = true;
		this.lvTabPage9.GridLines = true;
		this.lvTabPage9.HeaderImageWidth = 16;
		this.lvTabPage9.HelpButton = null;
		this.lvTabPage9.HelpURL = "";
		this.lvTabPage9.HelpURLMulti = null;
		this.lvTabPage9.HideSelection = false;
		this.lvTabPage9.InitalCheckedStatus = true;
		this.lvTabPage9.ItemHeight = 16;
		this.lvTabPage9.CYLATROCheckBoxes = true;
		this.lvTabPage9.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage9.cylatroObjectType = null;
		this.lvTabPage9.ListViewID = 0;
		this.lvTabPage9.Name = "lvTabPage9";
		this.lvTabPage9.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage9.NotEditableRows")));
		this.lvTabPage9.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage9.OptSQL")));
		this.lvTabPage9.RefreshAllowed = true;
		this.lvTabPage9.SaveButton = null;
		this.lvTabPage9.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage9.ShowEditToolTip = false;
		this.lvTabPage9.ShowEditToolTipDuration = 2000;
		this.lvTabPage9.SQLFrame = null;
		this.lvTabPage9.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage9.SQLOverFill")));
		this.lvTabPage9.SummaryControl = null;
		this.lvTabPage9.ToggleWhiteAndGray = false;
		this.lvTabPage9.TopConstraintForSqlMode = 0;
		this.lvTabPage9.UseCompatibleStateImageBehavior = false;
		this.lvTabPage9.View = System.Windows.Forms.View.Details;
		this.lvTabPage9.VirtualMode = true;
		this.lvTabPage9.VisibleRows = 60;
		// 
		// tabPage10
		// 
		this.tabPage10.Controls.Add(this.grpTabPage10);
		resources.ApplyResources(this.tabPage10, "tabPage10");
		this.tabPage10.Name = "tabPage10";
		this.tabPage10.UseVisualStyleBackColor = true;
		// 
		// grpTabPage10
		// 
		this.grpTabPage10.Controls.Add(this.btnTabPage10);
		this.grpTabPage10.Controls.Add(this.lvTabPage10);
		resources.ApplyResources(this.grpTabPage10, "grpTabPage10");
		this.grpTabPage10.Name = "grpTabPage10";
		this.grpTabPage10.TabStop = false;
		// 
		// btnTabPage10
		// 
		resources.ApplyResources(this.btnTabPage10, "btnTabPage10");
		this.btnTabPage10.Name = "btnTabPage10";
		this.btnTabPage10.UseVisualStyleBackColor = true;
		this.btnTabPage10.Click += new System.EventHandler(this.btnTabPage10_Click);
		// 
		// lvTabPage10
		// 
		this.lvTabPage10.AllowColumnReorder = true;
		this.lvTabPage10.AutoEvents = true;
		this.lvTabPage10.AutoResizeLastColumn = false;
		this.lvTabPage10.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage10, "lvTabPage10");
		this.lvTabPage10.DontMoveEditControl = false;
		this.lvTabPage10.DontUseNotEditableRows = false;
		this.lvTabPage10.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage10.FilterVerunden = true;
		this.lvTabPage10.FullRowSelect = true;
		this.lvTabPage10.GridLines = true;
		this.lvTabPage10.HeaderImageWidth = 16;
		this.lvTabPage10.HelpButton = null;
		this.lvTabPage10.HelpURL = "";
		this.lvTabPage10.HelpURLMulti = null;
		this.lvTabPage10.HideSelection = false;
		this.lvTabPage10.InitalCheckedStatus = true;
		this.lvTabPage10.ItemHeight = 16;
		this.lvTabPage10.CYLATROCheckBoxes = true;
		this.lvTabPage10.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage10.cylatroObjectType = null;
		this.lvTabPage10.ListViewID = 0;
		this.lvTabPage10.Name = "lvTabPage10";
		this.lvTabPage10.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage10.NotEditableRows")));
		this.lvTabPage10.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage10.OptSQL")));
		this.lvTabPage10.RefreshAllowed = true;
		this.lvTabPage10.SaveButton = null;
		this.lvTabPage10.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage10.ShowEditToolTip = false;
		this.lvTabPage10.ShowEditToolTipDuration = 2000;
		this.lvTabPage10.SQLFrame = null;
		this.lvTabPage10.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage10.SQLOverFill")));
		this.lvTabPage10.SummaryControl = null;
		this.lvTabPage10.ToggleWhiteAndGray = false;
		this.lvTabPage10.TopConstraintForSqlMode = 0;
		this.lvTabPage10.UseCompatibleStateImageBehavior = false;
		this.lvTabPage10.View = System.Windows.Forms.View.Details;
		this.lvTabPage10.VirtualMode = true;
		this.lvTabPage10.VisibleRows = 60;
		this.lvTabPage10.cylatroCheckedChangedEvent += new talteNor.cylatroListViewEx.cylatroItemCheckedEventHandler(this.lvTabPage10_cylatroCheckedChanged);
		// 
		// tabPage11
		// 
		this.tabPage11.Controls.Add(this.grpTabPage11);
		resources.ApplyResources(this.tabPage11, "tabPage11");
		this.tabPage11.Name = "tabPage11";
		this.tabPage11.UseVisualStyleBackColor = true;
		// 
		// grpTabPage11
		// 
		this.grpTabPage11.Controls.Add(this.btnTabPage11);
		this.grpTabPage11.Controls.Add(this.lvTabPage11);
		resources.ApplyResources(this.grpTabPage11, "grpTabPage11");
		this.grpTabPage11.Name = "grpTabPage11";
		this.grpTabPage11.TabStop = false;
		// 
		// btnTabPage11
		// 
		resources.ApplyResources(this.btnTabPage11, "btnTabPage11");
		this.btnTabPage11.Name = "btnTabPage11";
		this.btnTabPage11.UseVisualStyleBackColor = true;
		this.btnTabPage11.Click += new System.EventHandler(this.btnTabPage11_Click);
		// 
		// lvTabPage11
		// 
		this.lvTabPage11.AllowColumnReorder = true;
		this.lvTabPage11.AutoEvents = true;
		this.lvTabPage11.AutoResizeLastColumn = false;
		this.lvTabPage11.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage11, "lvTabPage11");
		this.lvTabPage11.DontMoveEditControl = false;
		this.lvTabPage11.DontUseNotEditableRows = false;
		this.lvTabPage11.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage11.FilterVerunden = true;
		this.lvTabPage11.FullRowSelect = true;
		this.lvTabPage11.GridLines = true;
		this.lvTabPage11.HeaderImageWidth = 16;
		this.lvTabPage11.HelpButton = null;
		this.lvTabPage11.HelpURL = "";
		this.lvTabPage11.HelpURLMulti = null;
		this.lvTabPage11.HideSelection = false;
		this.lvTabPage11.InitalCheckedStatus = true;
		this.lvTabPage11.ItemHeight = 16;
		this.lvTabPage11.CYLATROCheckBoxes = true;
		this.lvTabPage11.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage11.cylatroObjectType = null;
		this.lvTabPage11.ListViewID = 0;
		this.lvTabPage11.Name = "lvTabPage11";
		this.lvTabPage11.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage11.NotEditableRows")));
		this.lvTabPage11.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage11.OptSQL")));
		this.lvTabPage11.RefreshAllowed = true;
		this.lvTabPage11.SaveButton = null;
		this.lvTabPage11.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage11.ShowEditToolTip = false;
		this.lvTabPage11.ShowEditToolTipDuration = 2000;
		this.lvTabPage11.SQLFrame = null;
		this.lvTabPage11.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage11.SQLOverFill")));
		this.lvTabPage11.SummaryControl = null;
		this.lvTabPage11.ToggleWhiteAndGray = false;
		this.lvTabPage11.TopConstraintForSqlMode = 0;
		this.lvTabPage11.UseCompatibleStateImageBehavior = false;
		this.lvTabPage11.View = System.Windows.Forms.View.Details;
		this.lvTabPage11.VirtualMode = true;
		this.lvTabPage11.VisibleRows = 60;
		// 
		// tabPage12
		// 
		this.tabPage12.Controls.Add(this.grpTabPage12);
		resources.ApplyResources(this.tabPage12, "tabPage12");
		this.tabPage12.Name = "tabPage12";
		this.tabPage12.UseVisualStyleBackColor = true;
		// 
		// grpTabPage12
		// 
		this.grpTabPage12.Controls.Add(this.chkTabPage12Option);
		this.grpTabPage12.Controls.Add(this.btnTabPage12a);
		this.grpTabPage12.Controls.Add(this.btnTabPage12b);
		this.grpTabPage12.Controls.Add(this.lvTabPage12);
		resources.ApplyResources(this.grpTabPage12, "grpTabPage12");
		this.grpTabPage12.Name = "grpTabPage12";
		this.grpTabPage12.TabStop = false;
		// 
		// chkTabPage12Option
		// 
		resources.ApplyResources(this.chkTabPage12Option, "chkTabPage12Option");
		this.chkTabPage12Option.Name = "chkTabPage12Option";
		this.chkTabPage12Option.UseVisualStyleBackColor = true;
		// 
		// btnTabPage12a
		// 
		resources.ApplyResources(this.btnTabPage12a, "btnTabPage12a");
		this.btnTabPage12a.Name = "btnTabPage12a";
		this.btnTabPage12a.UseVisualStyleBackColor = true;
		this.btnTabPage12a.Click += new System.EventHandler(this.btnTabPage12a_Click);
		// 
		// btnTabPage12b
		// 
		resources.ApplyResources(this.btnTabPage12b, "btnTabPage12b");
		this.btnTabPage12b.Name = "btnTabPage12b";
		this.btnTabPage12b.UseVisualStyleBackColor = true;
		this.btnTabPage12b.Click += new System.EventHandler(this.btnTabPage12b_Click);
		// 
		// lvTabPage12
		// 
		this.lvTabPage12.AllowColumnReorder = true;
		this.lvTabPage12.AutoEvents = true;
		this.lvTabPage12.AutoResizeLastColumn = false;
		this.lvTabPage12.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage12, "lvTabPage12");
		this.lvTabPage12.DontMoveEditControl = false;
		this.lvTabPage12.DontUseNotEditableRows = false;
		this.lvTabPage12.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage12.FilterVerunden = true;
		this.lvTabPage12.FullRowSelect = true;
		this.lvTabPage12.GridLines = true;
		this.lvTabPage12.HeaderImageWidth = 16;
		this.lvTabPage12.HelpButton = null;
		this.lvTabPage12.HelpURL = "";
		this.lvTabPage12.HelpURLMulti = null;
		this.lvTabPage12.HideSelection = false;
		this.lvTabPage12.InitalCheckedStatus = true;
		this.lvTabPage12.ItemHeight = 16;
		this.lvTabPage12.CYLATROCheckBoxes = true;
		this.lvTabPage12.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage12.cylatroObjectType = null;
		this.lvTabPage12.ListViewID = 0;
		this.lvTabPage12.Name = "lvTabPage12";
		this.lvTabPage12.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage12.NotEditableRows")));
		this.lvTabPage12.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage12.OptSQL")));
		this.lvTabPage12.RefreshAllowed = true;
		this.lvTabPage12.SaveButton = null;
		this.lvTabPage12.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage12.ShowEditToolTip = false;
		this.lvTabPage12.ShowEditToolTipDuration = 2000;
		this.lvTabPage12.SQLFrame = null;
		this.lvTabPage12.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage12.SQLOverFill")));
		this.lvTabPage12.SummaryControl = null;
		this.lvTabPage12.ToggleWhiteAndGray = false;
		this.lvTabPage12.TopConstraintForSqlMode = 0;
		this.lvTabPage12.UseCompatibleStateImageBehavior = false;
		this.lvTabPage12.View = System.Windows.Forms.View.Details;
		this.lvTabPage12.VirtualMode = true;
		this.lvTabPage12.VisibleRows = 60;
		// 
		// tabPage13
		// 
		this.tabPage13.Controls.Add(this.grpTabPage13);
		resources.ApplyResources(this.tabPage13, "tabPage13");
		this.tabPage13.Name = "tabPage13";
		this.tabPage13.UseVisualStyleBackColor = true;
		// 
		// grpTabPage13
		// 
		this.grpTabPage13.Controls.Add(this.rbTabPage13a);
		this.grpTabPage13.Controls.Add(this.rbTabPage13b);
		this.grpTabPage13.Controls.Add(this.rbTabPage13c);
		this.grpTabPage13.Controls.Add(this.lvTabPage13);
		resources.ApplyResources(this.grpTabPage13, "grpTabPage13");
		this.grpTabPage13.Name = "grpTabPage13";
		this.grpTabPage13.TabStop = false;
		// 
		// rbTabPage13a
		// 
		resources.ApplyResources(this.rbTabPage13a, "rbTabPage13a");
		this.rbTabPage13a.Name = "rbTabPage13a";
		this.rbTabPage13a.TabStop = true;
		this.rbTabPage13a.UseVisualStyleBackColor = true;
		// 
		// rbTabPage13b
		// 
		resources.ApplyResources(this.rbTabPage13b, "rbTabPage13b");
		this.rbTabPage13b.Name = "rbTabPage13b";
		this.rbTabPage13b.TabStop = true;
		this.rbTabPage13b.UseVisualStyleBackColor = true;
		// 
		// rbTabPage13c
		// 
		resources.ApplyResources(this.rbTabPage13c, "rbTabPage13c");
		this.rbTabPage13c.Name = "rbTabPage13c";
		this.rbTabPage13c.TabStop = true;
		this.rbTabPage13c.UseVisualStyleBackColor = true;
		// 
		// lvTabPage13
		// 
		this.lvTabPage13.AllowColumnReorder = true;
		this.lvTabPage13.AutoEvents = true;
		this.lvTabPage13.AutoResizeLastColumn = false;
		this.lvTabPage13.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage13, "lvTabPage13");
		this.lvTabPage13.DontMoveEditControl = false;
		this.lvTabPage13.DontUseNotEditableRows = false;
		this.lvTabPage13.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage13.FilterVerunden = true;
		this.lvTabPage13.FullRowSelect = true;
		this.lvTabPage13.GridLines = true;
		this.lvTabPage13.HeaderImageWidth = 16;
		this.lvTabPage13.HelpButton = null;
		this.lvTabPage13.HelpURL = "";
		this.lvTabPage13.HelpURLMulti = null;
		this.lvTabPage13.HideSelection = false;
		this.lvTabPage13.InitalCheckedStatus = true;
		this.lvTabPage13.ItemHeight = 16;
		this.lvTabPage13.CYLATROCheckBoxes = true;
		this.lvTabPage13.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage13.cylatroObjectType = null;
		this.lvTabPage13.ListViewID = 0;
		this.lvTabPage13.Name = "lvTabPage13";
		this.lvTabPage13.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage13.NotEditableRows")));
		this.lvTabPage13.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage13.OptSQL")));
		this.lvTabPage13.RefreshAllowed = true;
		this.lvTabPage13.SaveButton = null;
		this.lvTabPage13.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage13.ShowEditToolTip = false;
		this.lvTabPage13.ShowEditToolTipDuration = 2000;
		this.lvTabPage13.SQLFrame = null;
		this.lvTabPage13.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage13.SQLOverFill")));
		this.lvTabPage13.SummaryControl = null;
		this.lvTabPage13.ToggleWhiteAndGray = false;
		this.lvTabPage13.TopConstraintForSqlMode = 0;
		this.lvTabPage13.UseCompatibleStateImageBehavior = false;
		this.lvTabPage13.View = System.Windows.Forms.View.Details;
		this.lvTabPage13.VirtualMode = true;
		this.lvTabPage13.VisibleRows = 60;
		// 
		// tabPage14
		// 
		this.tabPage14.Controls.Add(this.grpTabPage14);
		resources.ApplyResources(this.tabPage14, "tabPage14");
		this.tabPage14.Name = "tabPage14";
		this.tabPage14.UseVisualStyleBackColor = true;
		// 
		// grpTabPage14
		// 
		this.grpTabPage14.Controls.Add(this.rbTabPage14a);
		this.grpTabPage14.Controls.Add(this.rbTabPage14b);
		this.grpTabPage14.Controls.Add(this.rbTabPage14c);
		this.grpTabPage14.Controls.Add(this.lvTabPage14);
		resources.ApplyResources(this.grpTabPage14, "grpTabPage14");
		this.grpTabPage14.Name = "grpTabPage14";
		this.grpTabPage14.TabStop = false;
		// 
		// rbTabPage14a
		// 
		resources.ApplyResources(this.rbTabPage14a, "rbTabPage14a");
		this.rbTabPage14a.Name = "rbTabPage14a";
		this.rbTabPage14a.TabStop = true;
		this.rbTabPage14a.UseVisualStyleBackColor = true;
		// 
		// rbTabPage14b
		// 
		resources.ApplyResources(this.rbTabPage14b, "rbTabPage14b");
		this.rbTabPage14b.Name = "rbTabPage14b";
		this.rbTabPage14b.TabStop = true;
		this.rbTabPage14b.UseVisualStyleBackColor = true;
		// 
		// rbTabPage14c
		// 
		resources.ApplyResources(this.rbTabPage14c, "rbTabPage14c");
		this.rbTabPage14c.Name = "rbTabPage14c";
		this.rbTabPage14c.TabStop = true;
		this.rbTabPage14c.UseVisualStyleBackColor = true;
		// 
		// lvTabPage14
		// 
		this.lvTabPage14.AllowColumnReorder = true;
		this.lvTabPage14.AutoEvents = true;
		this.lvTabPage14.AutoResizeLastColumn = false;
		this.lvTabPage14.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage14, "lvTabPage14");
		this.lvTabPage14.DontMoveEditControl = false;
		this.lvTabPage14.DontUseNotEditableRows = false;
		this.lvTabPage14.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage14.FilterVerunden = true;
		this.lvTabPage14.FullRowSelect = true;
		this.lvTabPage14.GridLines = true;
		this.lvTabPage14.HeaderImageWidth = 16;
		this.lvTabPage14.HelpButton = null;
		this.lvTabPage14.HelpURL = "";
		this.lvTabPage14.HelpURLMulti = null;
		this.lvTabPage14.HideSelection = false;
		this.lvTabPage14.InitalCheckedStatus = true;
		this.lvTabPage14.ItemHeight = 16;
		this.lvTabPage14.CYLATROCheckBoxes = true;
		this.lvTabPage14.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage14.cylatroObjectType = null;
		this.lvTabPage14.ListViewID = 0;
		this.lvTabPage14.Name = "lvTabPage14";
		this.lvTabPage14.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage14.NotEditableRows")));
		this.lvTabPage14.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage14.OptSQL")));
		this.lvTabPage14.RefreshAllowed = true;
		this.lvTabPage14.SaveButton = null;
		this.lvTabPage14.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage14.ShowEditToolTip = false;
		this.lvTabPage14.ShowEditToolTipDuration = 2000;
		this.lvTabPage14.SQLFrame = null;
		this.lvTabPage14.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage14.SQLOverFill")));
		this.lvTabPage14.SummaryControl = null;
		this.lvTabPage14.ToggleWhiteAndGray = false;
		this.lvTabPage14.TopConstraintForSqlMode = 0;
		this.lvTabPage14.UseCompatibleStateImageBehavior = false;
		this.lvTabPage14.View = System.Windows.Forms.View.Details;
		this.lvTabPage14.VirtualMode = true;
		this.lvTabPage14.VisibleRows = 60;
		// 
		// tabPage15
		// 
		this.tabPage15.Controls.Add(this.grpTabPage15);
		resources.ApplyResources(this.tabPage15, "tabPage15");
		this.tabPage15.Name = "tabPage15";
		this.tabPage15.UseVisualStyleBackColor = true;
		// 
		// grpTabPage15
		// 
		this.grpTabPage15.Controls.Add(this.btnTabPage15);
		this.grpTabPage15.Controls.Add(this.lvTabPage15);
		resources.ApplyResources(this.grpTabPage15, "grpTabPage15");
		this.grpTabPage15.Name = "grpTabPage15";
		this.grpTabPage15.TabStop = false;
		// 
		// btnTabPage15
		// 
		resources.ApplyResources(this.btnTabPage15, "btnTabPage15");
		this.btnTabPage15.Name = "btnTabPage15";
		this.btnTabPage15.UseVisualStyleBackColor = true;
		this.btnTabPage15.Click += new System.EventHandler(this.btnTabPage15_Click);
		// 
		// lvTabPage15
		// 
		this.lvTabPage15.AllowColumnReorder = true;
		this.lvTabPage15.AutoEvents = true;
		this.lvTabPage15.AutoResizeLastColumn = false;
		this.lvTabPage15.DataCountSummary = "";
		resources.ApplyResources(this.lvTabPage15, "lvTabPage15");
		this.lvTabPage15.DontMoveEditControl = false;
		this.lvTabPage15.DontUseNotEditableRows = false;
		this.lvTabPage15.EditableCellColor = System.Drawing.Color.LightPink;
		this.lvTabPage15.FilterVerunden = true;
		this.lvTabPage15.FullRowSelect = true;
		this.lvTabPage15.GridLines = true;
		this.lvTabPage15.HeaderImageWidth = 16;
		this.lvTabPage15.HelpButton = null;
		this.lvTabPage15.HelpURL = "";
		this.lvTabPage15.HelpURLMulti = null;
		this.lvTabPage15.HideSelection = false;
		this.lvTabPage15.InitalCheckedStatus = true;
		this.lvTabPage15.ItemHeight = 16;
		this.lvTabPage15.CYLATROCheckBoxes = true;
		this.lvTabPage15.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
		this.lvTabPage15.cylatroObjectType = null;
		this.lvTabPage15.ListViewID = 0;
		this.lvTabPage15.Name = "lvTabPage15";
		this.lvTabPage15.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvTabPage15.NotEditableRows")));
		this.lvTabPage15.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage15.OptSQL")));
		this.lvTabPage15.RefreshAllowed = true;
		this.lvTabPage15.SaveButton = null;
		this.lvTabPage15.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(2));
		this.lvTabPage15.ShowEditToolTip = false;
		this.lvTabPage15.ShowEditToolTipDuration = 2000;
		this.lvTabPage15.SQLFrame = null;
		this.lvTabPage15.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvTabPage15.SQLOverFill")));
		this.lvTabPage15.SummaryControl = null;
		this.lvTabPage15.ToggleWhiteAndGray = false;
		this.lvTabPage15.TopConstraintForSqlMode = 0;
		this.lvTabPage15.UseCompatibleStateImageBehavior = false;
		this.lvTabPage15.View = System.Windows.Forms.View.Details;
		this.lvTabPage15.VirtualMode = true;
		this.lvTabPage15.VisibleRows = 60;
		// 
		// chkExtraOption
		// 
		resources.ApplyResources(this.chkExtraOption, "chkExtraOption");
		this.chkExtraOption.Name = "chkExtraOption";
		this.chkExtraOption.UseVisualStyleBackColor = true;
		// 
		// grpAmazon
		// 
		this.grpAmazon.Controls.Add(this.chkFBA);
		this.grpAmazon.Controls.Add(this.chkGenerateMappingList);
		this.grpAmazon.Controls.Add(this.cbAmazonKgPr);
		this.grpAmazon.Controls.Add(this.chkArtNrAmazonEan);
		this.grpAmazon.Controls.Add(this.lblAmazonKostenFixed);
		this.grpAmazon.Controls.Add(this.udAmazonFactor2);
		this.grpAmazon.Controls.Add(this.cbFixkostenentschaedigungKat);
		this.grpAmazon.Controls.Add(this.label7);
		this.grpAmazon.Controls.Add(this.cmbAmazonVariante);
		this.grpAmazon.Controls.Add(this.cbSicherheitszuschlagEntities);
		this.grpAmazon.Controls.Add(this.chkOhneFeesAnAmazon);
		this.grpAmazon.Controls.Add(this.chkArtNrAmazon);
		this.grpAmazon.Controls.Add(this.chkUseAmazonDecimals);
		this.grpAmazon.Controls.Add(this.cmbAmazonDecimals);
		this.grpAmazon.Controls.Add(this.label21);
		this.grpAmazon.Controls.Add(this.label22);
		this.grpAmazon.Controls.Add(this.udAmazonKostenFixed);
		resources.ApplyResources(this.grpAmazon, "grpAmazon");
		this.grpAmazon.Name = "grpAmazon";
		this.grpAmazon.TabStop = false;
		// 
		// chkFBA
		// 
		resources.ApplyResources(this.chkFBA, "chkFBA");
		this.chkFBA.Name = "chkFBA";
		this.chkFBA.UseVisualStyleBackColor = true;
		// 
		// chkGenerateMappingList
		// 
		resources.ApplyResources(this.chkGenerateMappingList, "chkGenerateMappingList");
		this.chkGenerateMappingList.Name = "chkGenerateMappingList";
		this.chkGenerateMappingList.UseVisualStyleBackColor = true;
		// 
		// cbAmazonKgPr
		// 
		resources.ApplyResources(this.cbAmazonKgPr, "cbAmazonKgPr");
		this.cbAmazonKgPr.Name = "cbAmazonKgPr";
		this.cbAmazonKgPr.UseVisualStyleBackColor = true;
		this.cbAmazonKgPr.CheckedChanged += new System.EventHandler(this.cbAmazonKgPr_CheckedChanged);
		// 
		// chkArtNrAmazonEan
		// 
		resources.ApplyResources(this.chkArtNrAmazonEan, "chkArtNrAmazonEan");
		this.chkArtNrAmazonEan.Name = "chkArtNrAmazonEan";
		this.chkArtNrAmazonEan.UseVisualStyleBackColor = true;
		// 
		// lblAmazonKostenFixed
		// 
		resources.ApplyResources(this.lblAmazonKostenFixed, "lblAmazonKostenFixed");
		this.lblAmazonKostenFixed.BorderColor = System.Drawing.Color.Transparent;
		this.lblAmazonKostenFixed.BorderWidth = 0;
		this.lblAmazonKostenFixed.ForeColor = System.Drawing.Color.Black;
		this.lblAmazonKostenFixed.FromColor = System.Drawing.Color.Transparent;
		this.lblAmazonKostenFixed.Name = "lblAmazonKostenFixed";
		this.lblAmazonKostenFixed.OrangeBox = false;
		this.lblAmazonKostenFixed.ToColor = System.Drawing.Color.Transparent;
		// 
		// udAmazonFactor2
		// 
		resources.ApplyResources(this.udAmazonFactor2, "udAmazonFactor2");
		this.udAmazonFactor2.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udAmazonFactor2.Minimum = new decimal(new int[] { 1, 0, 0, 0});
		this.udAmazonFactor2.Name = "udAmazonFactor2";
		this.udAmazonFactor2.Value = new decimal(new int[] { 1, 0, 0, 0});
		// 
		// cbFixkostenentschaedigungKat
		// 
		resources.ApplyResources(this.cbFixkostenentschaedigungKat, "cbFixkostenentschaedigungKat");
		this.cbFixkostenentschaedigungKat.Name = "cbFixkostenentschaedigungKat";
		this.cbFixkostenentschaedigungKat.UseVisualStyleBackColor = true;
		// 
		// label7
		// 
		resources.ApplyResources(this.label7, "label7");
		this.label7.Name = "label7";
		// 
		// cmbAmazonVariante
		// 
		this.cmbAmazonVariante.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cmbAmazonVariante.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbAmazonVariante.FormattingEnabled = true;
		resources.ApplyResources(this.cmbAmazonVariante, "cmbAmazonVariante");
		this.cmbAmazonVariante.ListViewEx = null;
		this.cmbAmazonVariante.Name = "cmbAmazonVariante";
		this.cmbAmazonVariante.SelectedIndexChanged += new System.EventHandler(this.cmbAmazonVariante_SelectedIndexChanged);
		// 
		// cbSicherheitszuschlagEntities
		// 
		resources.ApplyResources(this.cbSicherheitszuschlagEntities, "cbSicherheitszuschlagEntities");
		this.cbSicherheitszuschlagEntities.Name = "cbSicherheitszuschlagEntities";
		this.cbSicherheitszuschlagEntities.UseVisualStyleBackColor = true;
		// 
		// tableLayoutPanel1
		// 
		resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
		this.tableLayoutPanel1.Controls.Add(this.grpExport, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.grpLimits, 0, 1);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		// 
		// grpLimits
		// 
		this.grpLimits.Controls.Add(this.udLimit1);
		this.grpLimits.Controls.Add(this.chkLimit1);
		this.grpLimits.Controls.Add(this.lblLimit1);
		this.grpLimits.Controls.Add(this.udLimit2);
		this.grpLimits.Controls.Add(this.lblLimit2);
		this.grpLimits.Controls.Add(this.udLimit3);
		this.grpLimits.Controls.Add(this.chkLimit2);
		this.grpLimits.Controls.Add(this.lblLimit3);
		this.grpLimits.Controls.Add(this.udLimit4);
		this.grpLimits.Controls.Add(this.lblLimit4);
		this.grpLimits.Controls.Add(this.udLimit5);
		this.grpLimits.Controls.Add(this.chkLimit3);
		this.grpLimits.Controls.Add(this.lblLimit5);
		this.grpLimits.Controls.Add(this.udLimit6);
		this.grpLimits.Controls.Add(this.lblLimit6);
		resources.ApplyResources(this.grpLimits, "grpLimits");
		this.grpLimits.Name = "grpLimits";
		this.grpLimits.TabStop = false;
		// 
		// udLimit1
		// 
		resources.ApplyResources(this.udLimit1, "udLimit1");
		this.udLimit1.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udLimit1.Name = "udLimit1";
		this.udLimit1.ValueChanged += new System.EventHandler(this.udLimit1_ValueChanged);
		// 
		// chkLimit1
		// 
		resources.ApplyResources(this.chkLimit1, "chkLimit1");
		this.chkLimit1.Name = "chkLimit1";
		this.chkLimit1.UseVisualStyleBackColor = true;
		this.chkLimit1.CheckedChanged += new System.EventHandler(this.chkLimit1_CheckedChanged);
		// 
		// lblLimit1
		// 
		resources.ApplyResources(this.lblLimit1, "lblLimit1");
		this.lblLimit1.BorderColor = System.Drawing.Color.Transparent;
		this.lblLimit1.BorderWidth = 0;
		this.lblLimit1.ForeColor = System.Drawing.Color.Black;
		this.lblLimit1.FromColor = System.Drawing.Color.Transparent;
		this.lblLimit1.Name = "lblLimit1";
		this.lblLimit1.OrangeBox = false;
		this.lblLimit1.ToColor = System.Drawing.Color.Transparent;
		// 
		// udLimit2
		// 
		resources.ApplyResources(this.udLimit2, "udLimit2");
		this.udLimit2.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udLimit2.Name = "udLimit2";
		this.udLimit2.ValueChanged += new System.EventHandler(this.udLimit2_ValueChanged);
		// 
		// lblLimit2
		// 
		resources.ApplyResources(this.lblLimit2, "lblLimit2");
		this.lblLimit2.BorderColor = System.Drawing.Color.Transparent;
		this.lblLimit2.BorderWidth = 0;
		this.lblLimit2.ForeColor = System.Drawing.Color.Black;
		this.lblLimit2.FromColor = System.Drawing.Color.Transparent;
		this.lblLimit2.Name = "lblLimit2";
		this.lblLimit2.OrangeBox = false;
		this.lblLimit2.ToColor = System.Drawing.Color.Transparent;
		// 
		// udLimit3
		// 
		resources.ApplyResources(this.udLimit3, "udLimit3");
		this.udLimit3.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udLimit3.Name = "udLimit3";
		this.udLimit3.ValueChanged += new System.EventHandler(this.udLimit3_ValueChanged);
		// 
		// chkLimit2
		// 
		resources.ApplyResources(this.chkLimit2, "chkLimit2");
		this.chkLimit2.Name = "chkLimit2";
		this.chkLimit2.UseVisualStyleBackColor = true;
		this.chkLimit2.CheckedChanged += new System.EventHandler(this.chkLimit2_CheckedChanged);
		// 
		// lblLimit3
		// 
		resources.ApplyResources(this.lblLimit3, "lblLimit3");
		this.lblLimit3.BorderColor = System.Drawing.Color.Transparent;
		this.lblLimit3.BorderWidth = 0;
		this.lblLimit3.ForeColor = System.Drawing.Color.Black;
		this.lblLimit3.FromColor = System.Drawing.Color.Transparent;
		this.lblLimit3.Name = "lblLimit3";
		this.lblLimit3.OrangeBox = false;
		this.lblLimit3.ToColor = System.Drawing.Color.Transparent;
		// 
		// udLimit4
		// 
		resources.ApplyResources(this.udLimit4, "udLimit4");
		this.udLimit4.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udLimit4.Name = "udLimit4";
		this.udLimit4.ValueChanged += new System.EventHandler(this.udLimit4_ValueChanged);
		// 
		// lblLimit4
		// 
		resources.ApplyResources(this.lblLimit4, "lblLimit4");
		this.lblLimit4.BorderColor = System.Drawing.Color.Transparent;
		this.lblLimit4.BorderWidth = 0;
		this.lblLimit4.ForeColor = System.Drawing.Color.Black;
		this.lblLimit4.FromColor = System.Drawing.Color.Transparent;
		this.lblLimit4.Name = "lblLimit4";
		this.lblLimit4.OrangeBox = false;
		this.lblLimit4.ToColor = System.Drawing.Color.Transparent;
		// 
		// udLimit5
		// 
		resources.ApplyResources(this.udLimit5, "udLimit5");
		this.udLimit5.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udLimit5.Name = "udLimit5";
		this.udLimit5.ValueChanged += new System.EventHandler(this.udLimit5_ValueChanged);
		// 
		// chkLimit3
		// 
		resources.ApplyResources(this.chkLimit3, "chkLimit3");
		this.chkLimit3.Name = "chkLimit3";
		this.chkLimit3.UseVisualStyleBackColor = true;
		this.chkLimit3.CheckedChanged += new System.EventHandler(this.chkLimit3_CheckedChanged);
		// 
		// lblLimit5
		// 
		resources.ApplyResources(this.lblLimit5, "lblLimit5");
		this.lblLimit5.BorderColor = System.Drawing.Color.Transparent;
		this.lblLimit5.BorderWidth = 0;
		this.lblLimit5.ForeColor = System.Drawing.Color.Black;
		this.lblLimit5.FromColor = System.Drawing.Color.Transparent;
		this.lblLimit5.Name = "lblLimit5";
		this.lblLimit5.OrangeBox = false;
		this.lblLimit5.ToColor = System.Drawing.Color.Transparent;
		// 
		// udLimit6
		// 
		resources.ApplyResources(this.udLimit6, "udLimit6");
		this.udLimit6.Maximum = new decimal(new int[] { 999999, 0, 0, 0});
		this.udLimit6.Name = "udLimit6";
		this.udLimit6.ValueChanged += new System.EventHandler(this.udLimit6_ValueChanged);
		// 
		// lblLimit6
		// 
		resources.ApplyResources(this.lblLimit6, "lblLimit6");
		this.lblLimit6.BorderColor = System.Drawing.Color.Transparent;
		this.lblLimit6.BorderWidth = 0;
		this.lblLimit6.ForeColor = System.Drawing.Color.Black;
		this.lblLimit6.FromColor = System.Drawing.Color.Transparent;
		this.lblLimit6.Name = "lblLimit6";
		this.lblLimit6.OrangeBox = false;
		this.lblLimit6.ToColor = System.Drawing.Color.Transparent;
		// 
		// dlgVorlage
		// 
		this.dlgVorlage.BackColor = System.Drawing.Color.White;
		this.dlgVorlage.Description = "";
		resources.ApplyResources(this.dlgVorlage, "dlgVorlage");
		this.dlgVorlage.HelpText = "";
		this.dlgVorlage.HelpUrl = "";
		this.dlgVorlage.Name = "dlgVorlage";
		// 
		// grpAction
		// 
		this.grpAction.Controls.Add(this.chkPrintOneWhenOrderedIsSelected);
		this.grpAction.Controls.Add(this.chkActionOption1);
		this.grpAction.Controls.Add(this.chkActionOption2);
		resources.ApplyResources(this.grpAction, "grpAction");
		this.grpAction.Name = "grpAction";
		this.grpAction.TabStop = false;
		// 
		// chkPrintOneWhenOrderedIsSelected
		// 
		resources.ApplyResources(this.chkPrintOneWhenOrderedIsSelected, "chkPrintOneWhenOrderedIsSelected");
		this.chkPrintOneWhenOrderedIsSelected.Name = "chkPrintOneWhenOrderedIsSelected";
		this.chkPrintOneWhenOrderedIsSelected.UseVisualStyleBackColor = true;
		// 
		// PicklistenVorlage
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.grpAction);
		this.Controls.Add(this.tableLayoutPanel1);
		this.Controls.Add(this.grpAmazon);
		this.Controls.Add(this.grpPreise);
		this.Controls.Add(this.grpInfo);
		this.Controls.Add(this.pnlButtons);
		this.Controls.Add(this.dlgVorlage);
		this.Name = "PicklistenVorlage";
		this.Tag = "PicklistenVorlage";
		this.pnlButtons.ResumeLayout(false);
		this.grpInfo.ResumeLayout(false);
		this.grpInfo.PerformLayout();
		this.grpPreise.ResumeLayout(false);
		this.grpPreise.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.udCentDecimals)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udAmazonDecimals)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayFeesFixed)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayFeesPercent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayGrPrPercent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayMinGrPrFixed)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayCatFactorPercent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udEbayGrPrIfblCatPercent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udReferralfee)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udAmazonKostenFixed)).EndInit();
		this.grpExport.ResumeLayout(false);
		this.grpExport.PerformLayout();
		this.tbPicklisteSetting.ResumeLayout(false);
		this.tabPage1.ResumeLayout(false);
		this.tabPage1.PerformLayout();
		this.grpTabPage1.ResumeLayout(false);
		this.grpTabPage1.PerformLayout();
		this.tabPage2.ResumeLayout(false);
		this.tabPage2.PerformLayout();
		this.grpTabPage2.ResumeLayout(false);
		this.tabPage3.ResumeLayout(false);
		this.grpTabPage3.ResumeLayout(false);
		this.grpTabPage3.PerformLayout();
		this.tabPage4.ResumeLayout(false);
		this.grpTabPage4.ResumeLayout(false);
		this.tabPage5.ResumeLayout(false);
		this.grpTabPage5.ResumeLayout(false);
		this.grpTabPage5.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.udTabPage5a)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udTabPage5b)).EndInit();
		this.tabPage6.ResumeLayout(false);
		this.grpTabPage6.ResumeLayout(false);
		this.grpTabPage6.PerformLayout();
		this.tabPage7.ResumeLayout(false);
		this.grpTabPage7.ResumeLayout(false);
		this.tabPage8.ResumeLayout(false);
		this.grpTabPage8.ResumeLayout(false);
		this.tabPage9.ResumeLayout(false);
		this.grpTabPage9.ResumeLayout(false);
		this.tabPage10.ResumeLayout(false);
		this.grpTabPage10.ResumeLayout(false);
		this.tabPage11.ResumeLayout(false);
		this.grpTabPage11.ResumeLayout(false);
		this.tabPage12.ResumeLayout(false);
		this.grpTabPage12.ResumeLayout(false);
		this.grpTabPage12.PerformLayout();
		this.tabPage13.ResumeLayout(false);
		this.grpTabPage13.ResumeLayout(false);
		this.grpTabPage13.PerformLayout();
		this.tabPage14.ResumeLayout(false);
		this.grpTabPage14.ResumeLayout(false);
		this.grpTabPage14.PerformLayout();
		this.tabPage15.ResumeLayout(false);
		this.grpTabPage15.ResumeLayout(false);
		this.grpAmazon.ResumeLayout(false);
		this.grpAmazon.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.udAmazonFactor2)).EndInit();
		this.tableLayoutPanel1.ResumeLayout(false);
		this.grpLimits.ResumeLayout(false);
		this.grpLimits.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.udLimit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.udLimit6)).EndInit();
		this.grpAction.ResumeLayout(false);
		this.grpAction.PerformLayout();
		this.ResumeLayout(false);
	}
}
