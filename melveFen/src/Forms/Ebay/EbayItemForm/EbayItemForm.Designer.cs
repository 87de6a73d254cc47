namespace melveFen.Forms.Ebay.EbayItemForm
{
    using System;
    using System.Windows.Forms;
    using prireTec.Ebay;
    using melveFen.Properties;
    using talteNor.cylatroForm;

    public partial class EbayItemForm : cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tc = new privaNix.cylatroTabControl();
            this.tpListing = new System.Windows.Forms.TabPage();
            this.tlpListing = new System.Windows.Forms.TableLayoutPanel();
            this.ebayProduktkennzeichnungControl = new melveFen.Forms.Ebay.Modules.EbayProduktkennzeichnungControl();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cbNurAnGewerbliche = new System.Windows.Forms.CheckBox();
            this.cbEbayPlus = new System.Windows.Forms.CheckBox();
            this.cylatroLabel33 = new privaNix.cylatroLabel();
            this.cmbPremium = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.imgTitelInfo = new System.Windows.Forms.PictureBox();
            this.btnVPE = new privaNix.SplitButton(this.components);
            this.cmsGrundpreis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.amAnfangAnhaengenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amEndeAnhaengenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.entfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblRestZeichenTitel = new System.Windows.Forms.Label();
            this.lblRestZeichenUnterTitel = new System.Windows.Forms.Label();
            this.tbTemplateName = new System.Windows.Forms.TextBox();
            this.tbSubTitle = new talteNor.cylatroTextBox();
            this.tbTitle = new talteNor.cylatroTextBox();
            this.cylatroLabel14 = new privaNix.cylatroLabel();
            this.cylatroLabel3 = new privaNix.cylatroLabel();
            this.lblTitle = new privaNix.cylatroLabel();
            this.cylatroLabel1 = new privaNix.cylatroLabel();
            this.gbAutomatischEinstellen = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudSchwelleAutomatischEinstellen = new System.Windows.Forms.NumericUpDown();
            this.cbAutomatischEinstellen = new System.Windows.Forms.CheckBox();
            this.gbAngebotsdauer = new privaNix.cylatroGroupBox();
            this.cylatroLabel6 = new privaNix.cylatroLabel();
            this.lblListingEndsOn = new privaNix.cylatroLabel();
            this.cmbListingDuration = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabel5 = new privaNix.cylatroLabel();
            this.gbAngebotstyp = new privaNix.cylatroGroupBox();
            this.cbPrivateListing = new System.Windows.Forms.CheckBox();
            this.cbBestandReservieren = new System.Windows.Forms.CheckBox();
            this.rbFixedPriceItem = new System.Windows.Forms.RadioButton();
            this.rbChinese = new System.Windows.Forms.RadioButton();
            this.gbPreise = new privaNix.cylatroGroupBox();
            this.llblStreichpreis = new System.Windows.Forms.LinkLabel();
            this.cmbStreichpreisTyp = new System.Windows.Forms.ComboBox();
            this.lblStreichpreisTyp = new privaNix.cylatroLabel();
            this.tbStreichpreis = new talteNor.cylatroTextBox();
            this.lblStreichpreis = new privaNix.cylatroLabel();
            this.cbIstVerkaufsaktion = new System.Windows.Forms.CheckBox();
            this.tbWaehrung = new System.Windows.Forms.TextBox();
            this.cbUmsatzsteuerSenden = new System.Windows.Forms.CheckBox();
            this.tbVatPercent = new talteNor.cylatroTextBox();
            this.cylatroLabel10 = new privaNix.cylatroLabel();
            this.lblVatPercent = new privaNix.cylatroLabel();
            this.lblStartPrice = new privaNix.cylatroLabel();
            this.tbBuyItNowPrice = new talteNor.cylatroTextBox();
            this.tbReservePrice = new talteNor.cylatroTextBox();
            this.tbStartPrice = new talteNor.cylatroTextBox();
            this.lblReservePrice = new privaNix.cylatroLabel();
            this.lblBuyItNowPrice = new privaNix.cylatroLabel();
            this.gbArtikelstandort = new privaNix.cylatroGroupBox();
            this.cmbArtikelstandort = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabel16 = new privaNix.cylatroLabel();
            this.cmbCountry = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabel15 = new privaNix.cylatroLabel();
            this.tbLocation = new talteNor.cylatroTextBox();
            this.tbPostalCode = new talteNor.cylatroTextBox();
            this.cylatroLabel17 = new privaNix.cylatroLabel();
            this.gbMengen = new privaNix.cylatroGroupBox();
            this.gbMengeAutomatischAuffuellen = new System.Windows.Forms.GroupBox();
            this.lblMaxMinQuantity = new System.Windows.Forms.Label();
            this.tlpMengeAutomatischAuffuellen = new System.Windows.Forms.TableLayoutPanel();
            this.tbMinQuantity = new talteNor.cylatroTextBox();
            this.lblMinQuantity = new System.Windows.Forms.Label();
            this.cbMaxQuantity = new System.Windows.Forms.CheckBox();
            this.tbMaxQuantity = new talteNor.cylatroTextBox();
            this.tlpMengen = new System.Windows.Forms.TableLayoutPanel();
            this.lblQuantity = new privaNix.cylatroLabel();
            this.tbZulauf = new System.Windows.Forms.TextBox();
            this.tbPuffer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbQuantity = new talteNor.cylatroTextBox();
            this.cylatroLabel13 = new privaNix.cylatroLabel();
            this.tbReserviert = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAufLager = new System.Windows.Forms.TextBox();
            this.tbLotSize = new talteNor.cylatroTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbVerfuegbar = new System.Windows.Forms.TextBox();
            this.lblReserviert = new System.Windows.Forms.Label();
            this.lblAufLager = new System.Windows.Forms.Label();
            this.gbAuktionsstart = new privaNix.cylatroGroupBox();
            this.llblStartzeitplanung = new System.Windows.Forms.LinkLabel();
            this.lblScheduleTimeClock = new System.Windows.Forms.Label();
            this.cmbScheduleTimeHours = new System.Windows.Forms.ComboBox();
            this.cmbScheduleTimeMinutes = new System.Windows.Forms.ComboBox();
            this.lblScheduleTimeSeparator = new System.Windows.Forms.Label();
            this.lblScheduleTimeAt = new System.Windows.Forms.Label();
            this.rbStartTimePlanning = new System.Windows.Forms.RadioButton();
            this.rbStartAtOnce = new System.Windows.Forms.RadioButton();
            this.dtpScheduleDate = new System.Windows.Forms.DateTimePicker();
            this.gbPreisVorschlagen = new privaNix.cylatroGroupBox();
            this.lblBestOfferMinPrice = new privaNix.cylatroLabel();
            this.tbBestOfferMinPrice = new talteNor.cylatroTextBox();
            this.lblBestOfferAutoAcceptPrice = new privaNix.cylatroLabel();
            this.tbBestOfferAutoAcceptPrice = new talteNor.cylatroTextBox();
            this.cbBestOfferEnabled = new System.Windows.Forms.CheckBox();
            this.tpCategory1 = new System.Windows.Forms.TabPage();
            this.tpCategory2 = new System.Windows.Forms.TabPage();
            this.tpShopCategory = new System.Windows.Forms.TabPage();
            this.cbShopkategorienAlphabetisch = new System.Windows.Forms.CheckBox();
            this.lblShopCategories2 = new System.Windows.Forms.Label();
            this.lblShopCategories1 = new System.Windows.Forms.Label();
            this.tvShopCategories2 = new System.Windows.Forms.TreeView();
            this.tvShopCategories1 = new System.Windows.Forms.TreeView();
            this.tlpShopCategory = new System.Windows.Forms.TableLayoutPanel();
            this.tpShippingPayment = new System.Windows.Forms.TabPage();
            this.tlpShippingPayment = new System.Windows.Forms.TableLayoutPanel();
            this._ebayRueckgabeOptInklRahmenBdgUserControl = new melveFen.Forms.Ebay.Modules.EbayRueckgabeOptInklRahmenBdgUserControl();
            this.gbZahlung = new privaNix.cylatroGroupBox();
            this.tlpZahlung = new System.Windows.Forms.TableLayoutPanel();
            this.tbPaymentInstructions = new talteNor.MultilineTextBox();
            this.cylatroLabel24 = new privaNix.cylatroLabel();
            this.lblRahmenbedingungZahlung = new System.Windows.Forms.Label();
            this.cbSofortigeBezahlung = new System.Windows.Forms.CheckBox();
            this.pnlPaymentMethods = new System.Windows.Forms.Panel();
            this.tlpPaymentMethods = new System.Windows.Forms.TableLayoutPanel();
            this.tbPayPalEmail = new talteNor.cylatroTextBox();
            this.cmbRahmenbedingungZahlung = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbVersand = new privaNix.cylatroGroupBox();
            this.tlpVersand = new System.Windows.Forms.TableLayoutPanel();
            this.lblRahmenbedingungVersand = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbRahmenbedingungVersand = new System.Windows.Forms.ComboBox();
            this.cbGetItFast = new System.Windows.Forms.CheckBox();
            this.cbUseInternationalShippingCostTable = new System.Windows.Forms.CheckBox();
            this.cmbDispatchTimeMax = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.lvShipToLocationInternational1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroLabel23 = new privaNix.cylatroLabel();
            this.lvShipToLocationInternational3 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lvShipToLocationInternational2 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cmbShippingServiceInternational1 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbDiscountProfileInternational = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.tbShippingCostAdditionalInternational2 = new talteNor.cylatroTextBox();
            this.lblDiscountProfileInternational = new privaNix.cylatroLabel();
            this.cbDiscountProfileInternational = new System.Windows.Forms.CheckBox();
            this.tbShippingCostAdditionalInternational1 = new talteNor.cylatroTextBox();
            this.tbShippingCostAdditionalInternational3 = new talteNor.cylatroTextBox();
            this.cylatroLabel9 = new privaNix.cylatroLabel();
            this.tbShippingCostInternational3 = new talteNor.cylatroTextBox();
            this.tbShippingCostInternational2 = new talteNor.cylatroTextBox();
            this.tbShippingCostInternational1 = new talteNor.cylatroTextBox();
            this.cylatroLabel19 = new privaNix.cylatroLabel();
            this.cmbShippingServiceInternational3 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabel18 = new privaNix.cylatroLabel();
            this.cylatroLabel11 = new privaNix.cylatroLabel();
            this.lblVersandWaehrungInternational = new privaNix.cylatroLabel();
            this.cmbShippingServiceInternational2 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbUseHomeShippingCostTable = new System.Windows.Forms.CheckBox();
            this.cmbShippingServiceHome1 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbShippingServiceHome2 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cmbDiscountProfileHome = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroLabel2 = new privaNix.cylatroLabel();
            this.cmbShippingServiceHome3 = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.lblDiscountProfileHome = new privaNix.cylatroLabel();
            this.tbShippingCostAdditionalHome3 = new talteNor.cylatroTextBox();
            this.cbDiscountProfileHome = new System.Windows.Forms.CheckBox();
            this.tbShippingCostHome3 = new talteNor.cylatroTextBox();
            this.tbShippingCostAdditionalHome2 = new talteNor.cylatroTextBox();
            this.tbShippingCostHome2 = new talteNor.cylatroTextBox();
            this.tbShippingCostHome1 = new talteNor.cylatroTextBox();
            this.tbShippingCostAdditionalHome1 = new talteNor.cylatroTextBox();
            this.lblVersandWaehrungInland = new privaNix.cylatroLabel();
            this.tpDesignTemplate = new System.Windows.Forms.TabPage();
            this.tlpDesignTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.cylatroLabel41 = new privaNix.cylatroLabel();
            this.cmbHitCounter = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.btnShowDesignTemplatePreview = new System.Windows.Forms.Button();
            this.lvDesignTemplates = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tpTexts = new System.Windows.Forms.TabPage();
            this.tlpTexts = new System.Windows.Forms.TableLayoutPanel();
            this.lblTextsText = new privaNix.cylatroLabel();
            this.tbHtmlTemplateTagValue = new talteNor.MultilineTextBox();
            this.btnHtml = new System.Windows.Forms.Button();
            this.lvHtmlTemplateTags = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lblTextsDesignTemplate = new privaNix.cylatroLabel();
            this.tpImages = new System.Windows.Forms.TabPage();
            this.tlpImages = new System.Windows.Forms.TableLayoutPanel();
            this.flpImageGallery = new System.Windows.Forms.FlowLayoutPanel();
            this.rbGalleryFeatured = new System.Windows.Forms.RadioButton();
            this.rbGalleryPlus = new System.Windows.Forms.RadioButton();
            this.rbGalleryStandard = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.oPictureBox12 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.oPictureBox08 = new System.Windows.Forms.PictureBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.oPictureBox11 = new System.Windows.Forms.PictureBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.oPictureBox10 = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.oPictureBox07 = new System.Windows.Forms.PictureBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.oPictureBox09 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.oPictureBox06 = new System.Windows.Forms.PictureBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.oPictureBox05 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.oPictureBox04 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.oPictureBox03 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.oPictureBox02 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.oPictureBox01 = new System.Windows.Forms.PictureBox();
            this.tpVariations = new System.Windows.Forms.TabPage();
            this.gbVariations = new System.Windows.Forms.GroupBox();
            this.tlpVariations = new System.Windows.Forms.TableLayoutPanel();
            this.tlpVariationsHeader = new System.Windows.Forms.TableLayoutPanel();
            this.flpVariationsSelection = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpVariationsActions = new System.Windows.Forms.TableLayoutPanel();
            this.cmbSetzeStreichpreisTyp = new System.Windows.Forms.ComboBox();
            this.tbSetzeStreichpreis = new talteNor.NumericTextBox();
            this.btnSetzeStreichpreisTyp = new System.Windows.Forms.Button();
            this.btnSetzeStreichpreis = new System.Windows.Forms.Button();
            this.tbSetzeMinimaleMenge = new talteNor.NumericTextBox();
            this.btnSetzeMinimaleMenge = new System.Windows.Forms.Button();
            this.btnSelectAllVariations = new System.Windows.Forms.Button();
            this.tbSetzeMaximaleMenge = new talteNor.NumericTextBox();
            this.btnSetzeMaximaleMenge = new System.Windows.Forms.Button();
            this.btnSetzeAbweichendeEAN = new System.Windows.Forms.Button();
            this.tbSetzeAbweichendeEAN = new System.Windows.Forms.TextBox();
            this.tbSetzeAnzahlZuEbay = new talteNor.NumericTextBox();
            this.btnSetzeAnzahlZuEbay = new System.Windows.Forms.Button();
            this.tbSetzeKaufpreis = new talteNor.NumericTextBox();
            this.btnSetzeKaufpreis = new System.Windows.Forms.Button();
            this.btnUncheckAllVariations = new System.Windows.Forms.Button();
            this.btnCheckAllVariations = new System.Windows.Forms.Button();
            this.cmbVariations = new System.Windows.Forms.ComboBox();
            this.lvVariations = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.cylatroLabel42 = new privaNix.cylatroLabel();
            this.tpMarketing = new System.Windows.Forms.TabPage();
            this.gbNegotiation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tbNegotiationMessageOptionalText = new talteNor.MultilineTextBox();
            this.lblNegotiationMessageCharsLeft = new System.Windows.Forms.Label();
            this.lblNegotiationAbsoluteRebateCurrency = new System.Windows.Forms.Label();
            this.tbNegotiationAbsoluteRebate = new talteNor.NumericTextBox();
            this.rbNegotiationAbsoluteRebate = new System.Windows.Forms.RadioButton();
            this.lblNegotiationPercentageRebateCalc = new System.Windows.Forms.Label();
            this.tbNegotiationPercentageRebate = new talteNor.NumericTextBox();
            this.rbNegotiationPercentageRebate = new System.Windows.Forms.RadioButton();
            this.lblNegotiationRebate = new System.Windows.Forms.Label();
            this.lblNegotiationMessageOptional = new System.Windows.Forms.Label();
            this.lblNegotiationRebateAmountItems = new System.Windows.Forms.Label();
            this.tbNegotiationRebateAmountItems = new talteNor.NumericTextBox();
            this.lblNegotiationRebateAmountItemsCalc = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNegotiationsGlobalSettingsActive = new System.Windows.Forms.Label();
            this.pbNegotiationAutomateTooltip = new System.Windows.Forms.PictureBox();
            this.cbNegotiationAuto = new System.Windows.Forms.CheckBox();
            this.lblNegotiationAuto = new System.Windows.Forms.Label();
            this.pbNegotiationGlobalSettingsOverrideTooltip = new System.Windows.Forms.PictureBox();
            this.lblNegotiationGlobalSettingsOverride = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cbNegotiationGlobalSettingsOverride = new System.Windows.Forms.CheckBox();
            this.tpRichtlinien = new System.Windows.Forms.TabPage();
            this.ebayRichtlinienControl1 = new melveFen.Forms.Ebay.EbayItemForm.Richtlinien.EbayRichtlinienControl();
            this.dh = new privaNix.cylatroDialogHeader();
            this.dialogFooterFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dialogFooterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Panel = new System.Windows.Forms.Panel();

            this.tc.SuspendLayout();
            this.tpListing.SuspendLayout();
            this.tlpListing.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTitelInfo)).BeginInit();
            this.cmsGrundpreis.SuspendLayout();
            this.gbAutomatischEinstellen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSchwelleAutomatischEinstellen)).BeginInit();
            this.gbAngebotsdauer.SuspendLayout();
            this.gbAngebotstyp.SuspendLayout();
            this.gbPreise.SuspendLayout();
            this.gbArtikelstandort.SuspendLayout();
            this.gbMengen.SuspendLayout();
            this.gbMengeAutomatischAuffuellen.SuspendLayout();
            this.tlpMengeAutomatischAuffuellen.SuspendLayout();
            this.tlpMengen.SuspendLayout();
            this.gbAuktionsstart.SuspendLayout();
            this.gbPreisVorschlagen.SuspendLayout();
            this.tpShopCategory.SuspendLayout();
            this.tlpShopCategory.SuspendLayout();
            this.tpShippingPayment.SuspendLayout();
            this.tlpShippingPayment.SuspendLayout();
            this.gbZahlung.SuspendLayout();
            this.tlpZahlung.SuspendLayout();
            this.pnlPaymentMethods.SuspendLayout();
            this.gbVersand.SuspendLayout();
            this.tlpVersand.SuspendLayout();
            this.tpDesignTemplate.SuspendLayout();
            this.tlpDesignTemplate.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tpTexts.SuspendLayout();
            this.tlpTexts.SuspendLayout();
            this.tpImages.SuspendLayout();
            this.tlpImages.SuspendLayout();
            this.flpImageGallery.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox12)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox08)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox11)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox10)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox07)).BeginInit();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox09)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox06)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox05)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox04)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox03)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox02)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPictureBox01)).BeginInit();
            this.tpVariations.SuspendLayout();
            this.gbVariations.SuspendLayout();
            this.tlpVariations.SuspendLayout();
            this.tlpVariationsHeader.SuspendLayout();
            this.flpVariationsSelection.SuspendLayout();
            this.tlpVariationsActions.SuspendLayout();
            this.tpMarketing.SuspendLayout();
            this.gbNegotiation.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNegotiationAutomateTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNegotiationGlobalSettingsOverrideTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tpRichtlinien.SuspendLayout();
            this.dialogFooterTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            //
            // tc
            //
            this.tc.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.tc.Controls.Add(this.tpListing);
            this.tc.Controls.Add(this.tpCategory1);
            this.tc.Controls.Add(this.tpCategory2);
            this.tc.Controls.Add(this.tpShopCategory);
            this.tc.Controls.Add(this.tpShippingPayment);
            this.tc.Controls.Add(this.tpDesignTemplate);
            this.tc.Controls.Add(this.tpTexts);
            this.tc.Controls.Add(this.tpImages);
            this.tc.Controls.Add(this.tpVariations);
            this.tc.Controls.Add(this.tpMarketing);
            this.tc.Controls.Add(this.tpRichtlinien);
            this.tc.HoverColor = System.Drawing.Color.FromArgb(224, 232, 246);
            this.tc.ItemSize = new System.Drawing.Size(43, 18);
            this.tc.Location = new System.Drawing.Point(0, 56);
            this.tc.Name = "tc";
            this.tc.SelectedColor = System.Drawing.Color.FromArgb(178, 201, 228);
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(1059, 646);
            this.tc.TabIndex = 0;
            this.tc.TabStop = false;
            this.tc.TextColor = System.Drawing.Color.Black;
            this.tc.TextHoverColor = System.Drawing.Color.Black;
            this.tc.TextSelectedColor = System.Drawing.Color.Black;
            this.tc.SelectedIndexChanged += new System.EventHandler(this.tc_SelectedIndexChanged);

            //
            // tpListing
            //
            this.tpListing.BackColor = System.Drawing.Color.White;
            this.tpListing.Controls.Add(this.tlpListing);
            this.tpListing.ImageIndex = 0;
            this.tpListing.Location = new System.Drawing.Point(4, 22);
            this.tpListing.Name = "tpListing";
            this.tpListing.Size = new System.Drawing.Size(906, 574);
            this.tpListing.TabIndex = 0;
            this.tpListing.Text = "Angebot";

            //
            // tlpListing
            //
            this.tlpListing.ColumnCount = 3;
            this.tlpListing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 31.49F));
            this.tlpListing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.32F));
            this.tlpListing.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.19F));
            this.tlpListing.Controls.Add(this.groupBox11, 0, 0);
            this.tlpListing.SetColumnSpan(this.groupBox11, 3);
            this.tlpListing.Controls.Add(this.gbAngebotstyp, 0, 1);
            this.tlpListing.Controls.Add(this.gbAngebotsdauer, 1, 1);
            this.tlpListing.Controls.Add(this.gbMengen, 2, 1);
            this.tlpListing.SetRowSpan(this.gbMengen, 2);
            this.tlpListing.Controls.Add(this.gbPreise, 0, 2);
            this.tlpListing.SetColumnSpan(this.gbPreise, 2);
            this.tlpListing.Controls.Add(this.gbAuktionsstart, 0, 3);
            this.tlpListing.SetColumnSpan(this.gbAuktionsstart, 2);
            this.tlpListing.Controls.Add(this.gbArtikelstandort, 2, 3);
            this.tlpListing.SetRowSpan(this.gbArtikelstandort, 2);
            this.tlpListing.Controls.Add(this.gbPreisVorschlagen, 0, 4);
            this.tlpListing.SetColumnSpan(this.gbPreisVorschlagen, 2);
            this.tlpListing.Controls.Add(this.gbAutomatischEinstellen, 0, 5);
            this.tlpListing.SetColumnSpan(this.gbAutomatischEinstellen, 3);
            this.tlpListing.Controls.Add(this.ebayProduktkennzeichnungControl, 0, 6);
            this.tlpListing.SetColumnSpan(this.ebayProduktkennzeichnungControl, 2);
            this.tlpListing.Controls.Add(this.groupBox15, 2, 6);
            this.tlpListing.Dock = DockStyle.Fill;
            this.tlpListing.Location = new System.Drawing.Point(0, 0);
            this.tlpListing.Name = "tlpListing";
            this.tlpListing.RowCount = 7;
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 19.81F));
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 12.41F));
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 23.52F));
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 9.44F));
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 9.26F));
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 9.07F));
            this.tlpListing.RowStyles.Add(new RowStyle(SizeType.Percent, 16.49F));
            this.tlpListing.Size = new System.Drawing.Size(906, 574);
            this.tlpListing.TabIndex = 0;

            //
            // ebayProduktkennzeichnungControl
            //
            this.ebayProduktkennzeichnungControl.AngebotVorbefuellen = false;
            this.ebayProduktkennzeichnungControl.AngebotVorbefuellenReadonly = false;
            this.ebayProduktkennzeichnungControl.AutoSize = true;
            this.ebayProduktkennzeichnungControl.Dock = DockStyle.Fill;
            this.ebayProduktkennzeichnungControl.EanAbweichend = string.Empty;
            this.ebayProduktkennzeichnungControl.Location = new System.Drawing.Point(8, 490);
            this.ebayProduktkennzeichnungControl.Margin = new Padding(4);
            this.ebayProduktkennzeichnungControl.Name = "ebayProduktkennzeichnungControl";
            this.ebayProduktkennzeichnungControl.ProduktKennzeichnungsFelder = ProduktKennzeichnungsFelder.Keine;
            this.ebayProduktkennzeichnungControl.Size = new System.Drawing.Size(514, 89);
            this.ebayProduktkennzeichnungControl.TabIndex = 9;

            //
            // groupBox15
            //
            this.groupBox15.Controls.Add(this.cbNurAnGewerbliche);
            this.groupBox15.Controls.Add(this.cbEbayPlus);
            this.groupBox15.Controls.Add(this.cylatroLabel33);
            this.groupBox15.Controls.Add(this.cmbPremium);
            this.groupBox15.Dock = DockStyle.Fill;
            this.groupBox15.Location = new System.Drawing.Point(528, 490);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(369, 89);
            this.groupBox15.TabIndex = 10;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Sonstiges";

            //
            // cbNurAnGewerbliche
            //
            this.cbNurAnGewerbliche.AutoSize = true;
            this.cbNurAnGewerbliche.Location = new System.Drawing.Point(17, 45);
            this.cbNurAnGewerbliche.Name = "cbNurAnGewerbliche";
            this.cbNurAnGewerbliche.Size = new System.Drawing.Size(243, 30);
            this.cbNurAnGewerbliche.TabIndex = 3;
            this.cbNurAnGewerbliche.Text = "Angebot richtet sich nur an Ge&werbetreibende\n (nur in der Kategorie \"Business && Industrie\")";
            this.cbNurAnGewerbliche.UseVisualStyleBackColor = true;

            //
            // cbEbayPlus
            //
            this.cbEbayPlus.AutoSize = true;
            this.cbEbayPlus.Location = new System.Drawing.Point(238, 23);
            this.cbEbayPlus.Name = "cbEbayPlus";
            this.cbEbayPlus.Size = new System.Drawing.Size(116, 17);
            this.cbEbayPlus.TabIndex = 2;
            this.cbEbayPlus.Text = "eBay Pl&us Angebot";
            this.cbEbayPlus.UseVisualStyleBackColor = true;

            //
            // cylatroLabel33
            //
            this.cylatroLabel33.AutoSize = true;
            this.cylatroLabel33.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel33.BorderWidth = 0;
            this.cylatroLabel33.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel33.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel33.Location = new System.Drawing.Point(14, 24);
            this.cylatroLabel33.Name = "cylatroLabel33";
            this.cylatroLabel33.OrangeBox = false;
            this.cylatroLabel33.Size = new System.Drawing.Size(50, 13);
            this.cylatroLabel33.TabIndex = 0;
            this.cylatroLabel33.Text = "Premium:";
            this.cylatroLabel33.ToColor = System.Drawing.Color.Transparent;

            //
            // cmbPremium
            //
            this.cmbPremium.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbPremium.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPremium.FormattingEnabled = true;
            this.cmbPremium.ItemHeight = 17;
            this.cmbPremium.ListViewEx = null;
            this.cmbPremium.Location = new System.Drawing.Point(72, 21);
            this.cmbPremium.Name = "cmbPremium";
            this.cmbPremium.ReloadActivated = false;
            this.cmbPremium.Size = new System.Drawing.Size(121, 23);
            this.cmbPremium.TabIndex = 1;

            //
            // groupBox11
            //
            this.groupBox11.Controls.Add(this.imgTitelInfo);
            this.groupBox11.Controls.Add(this.btnVPE);
            this.groupBox11.Controls.Add(this.lblRestZeichenTitel);
            this.groupBox11.Controls.Add(this.lblRestZeichenUnterTitel);
            this.groupBox11.Controls.Add(this.tbTemplateName);
            this.groupBox11.Controls.Add(this.tbSubTitle);
            this.groupBox11.Controls.Add(this.tbTitle);
            this.groupBox11.Controls.Add(this.cylatroLabel14);
            this.groupBox11.Controls.Add(this.cylatroLabel3);
            this.groupBox11.Controls.Add(this.lblTitle);
            this.groupBox11.Controls.Add(this.cylatroLabel1);
            this.groupBox11.Dock = DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(8, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(889, 107);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Bezeichnung";

            //
            // imgTitelInfo
            //
            this.imgTitelInfo.Anchor = AnchorStyles.None;
            this.imgTitelInfo.Image = melveFen.Properties.Resources.info;
            this.imgTitelInfo.Location = new System.Drawing.Point(683, 50);
            this.imgTitelInfo.Name = "imgTitelInfo";
            this.imgTitelInfo.Size = new System.Drawing.Size(18, 20);
            this.imgTitelInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgTitelInfo.TabIndex = 25;
            this.imgTitelInfo.TabStop = false;
            this.imgTitelInfo.MouseLeave += new System.EventHandler(this.imgTitelInfo_MouseLeave);
            this.imgTitelInfo.MouseHover += new System.EventHandler(this.imgTitelInfo_MouseHover);

            //
            // btnVPE
            //
            this.btnVPE.AutoSize = true;
            this.btnVPE.ContextMenuStrip = this.cmsGrundpreis;
            this.btnVPE.Location = new System.Drawing.Point(749, 47);
            this.btnVPE.Name = "btnVPE";
            this.btnVPE.Size = new System.Drawing.Size(135, 27);
            this.btnVPE.SplitMenuStrip = this.cmsGrundpreis;
            this.btnVPE.TabIndex = 5;
            this.btnVPE.Text = "Grundpreis anhängen";
            this.btnVPE.UseVisualStyleBackColor = true;

            //
            // cmsGrundpreis
            //
            this.cmsGrundpreis.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsGrundpreis.Items.AddRange(new ToolStripItem[] {
                this.amAnfangAnhaengenToolStripMenuItem,
                this.amEndeAnhaengenToolStripMenuItem,
                this.toolStripSeparator1,
                this.entfernenToolStripMenuItem});
            this.cmsGrundpreis.Name = "cmsGrundpreis";
            this.cmsGrundpreis.Size = new System.Drawing.Size(192, 76);

            //
            // amAnfangAnhaengenToolStripMenuItem
            //
            this.amAnfangAnhaengenToolStripMenuItem.Name = "amAnfangAnhaengenToolStripMenuItem";
            this.amAnfangAnhaengenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.amAnfangAnhaengenToolStripMenuItem.Text = "Am &Anfang anhängen";
            this.amAnfangAnhaengenToolStripMenuItem.Click += new System.EventHandler(this.amAnfangAnhaengenToolStripMenuItem_Click);

            //
            // amEndeAnhaengenToolStripMenuItem
            //
            this.amEndeAnhaengenToolStripMenuItem.Name = "amEndeAnhaengenToolStripMenuItem";
            this.amEndeAnhaengenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.amEndeAnhaengenToolStripMenuItem.Text = "Am &Ende anhängen";
            this.amEndeAnhaengenToolStripMenuItem.Click += new System.EventHandler(this.amEndeAnhaengenToolStripMenuItem_Click);

            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);

            //
            // entfernenToolStripMenuItem
            //
            this.entfernenToolStripMenuItem.Name = "entfernenToolStripMenuItem";
            this.entfernenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.entfernenToolStripMenuItem.Text = "E&ntfernen";
            this.entfernenToolStripMenuItem.Click += new System.EventHandler(this.entfernenToolStripMenuItem_Click);

            //
            // lblRestZeichenTitel
            //
            this.lblRestZeichenTitel.AutoSize = true;
            this.lblRestZeichenTitel.Location = new System.Drawing.Point(706, 52);
            this.lblRestZeichenTitel.Name = "lblRestZeichenTitel";
            this.lblRestZeichenTitel.Size = new System.Drawing.Size(42, 13);
            this.lblRestZeichenTitel.TabIndex = 4;
            this.lblRestZeichenTitel.Text = "(80/80)";

            //
            // lblRestZeichenUnterTitel
            //
            this.lblRestZeichenUnterTitel.AutoSize = true;
            this.lblRestZeichenUnterTitel.Location = new System.Drawing.Point(706, 78);
            this.lblRestZeichenUnterTitel.Name = "lblRestZeichenUnterTitel";
            this.lblRestZeichenUnterTitel.Size = new System.Drawing.Size(42, 13);
            this.lblRestZeichenUnterTitel.TabIndex = 9;
            this.lblRestZeichenUnterTitel.Text = "(55/55)";

            //
            // tbTemplateName
            //
            this.tbTemplateName.Location = new System.Drawing.Point(91, 23);
            this.tbTemplateName.Name = "tbTemplateName";
            this.tbTemplateName.Size = new System.Drawing.Size(589, 20);
            this.tbTemplateName.TabIndex = 1;

            //
            // tbSubTitle
            //
            this.tbSubTitle.BackColor = System.Drawing.Color.White;
            this.tbSubTitle.CountDecimalPlaces = 0;
            this.tbSubTitle.ExecuteSQLOnEmptyEnter = false;
            this.tbSubTitle.Filter = null;
            this.tbSubTitle.ForeColor = System.Drawing.Color.Black;
            this.tbSubTitle.initialValue = null;
            this.tbSubTitle.cylatroListViewEx = null;
            this.tbSubTitle.Location = new System.Drawing.Point(91, 75);
            this.tbSubTitle.Name = "tbSubTitle";
            this.tbSubTitle.Numeric = false;
            this.tbSubTitle.OnlyThrowBeforeClicked = false;
            this.tbSubTitle.Required = false;
            this.tbSubTitle.Size = new System.Drawing.Size(589, 20);
            this.tbSubTitle.TabIndex = 7;
            this.tbSubTitle.UseClearBox = false;
            this.tbSubTitle.ValidateOnBlur = false;
            this.tbSubTitle.Validation = privaNix.ValidationType.None;
            this.tbSubTitle.Enter += new System.EventHandler(this.tbSubTitle_Enter);
            this.tbSubTitle.Leave += new System.EventHandler(this.tbSubTitle_Leave);

            //
            // tbTitle
            //
            this.tbTitle.BackColor = System.Drawing.Color.White;
            this.tbTitle.CountDecimalPlaces = 0;
            this.tbTitle.ExecuteSQLOnEmptyEnter = false;
            this.tbTitle.Filter = null;
            this.tbTitle.ForeColor = System.Drawing.Color.Black;
            this.tbTitle.initialValue = null;
            this.tbTitle.cylatroListViewEx = null;
            this.tbTitle.Location = new System.Drawing.Point(91, 49);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Numeric = false;
            this.tbTitle.OnlyThrowBeforeClicked = false;
            this.tbTitle.Required = false;
            this.tbTitle.Size = new System.Drawing.Size(589, 20);
            this.tbTitle.TabIndex = 3;
            this.tbTitle.UseClearBox = false;
            this.tbTitle.ValidateOnBlur = false;
            this.tbTitle.Validation = privaNix.ValidationType.None;
            this.tbTitle.Leave += new System.EventHandler(this.tbTitle_Leave);

            //
            // cylatroLabel14
            //
            this.cylatroLabel14.AutoSize = true;
            this.cylatroLabel14.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel14.BorderWidth = 0;
            this.cylatroLabel14.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel14.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel14.Location = new System.Drawing.Point(686, 78);
            this.cylatroLabel14.Name = "cylatroLabel14";
            this.cylatroLabel14.OrangeBox = false;
            this.cylatroLabel14.Size = new System.Drawing.Size(14, 13);
            this.cylatroLabel14.TabIndex = 8;
            this.cylatroLabel14.Text = "*)";
            this.cylatroLabel14.ToColor = System.Drawing.Color.Transparent;

            //
            // cylatroLabel3
            //
            this.cylatroLabel3.AutoSize = true;
            this.cylatroLabel3.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel3.BorderWidth = 0;
            this.cylatroLabel3.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel3.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel3.Location = new System.Drawing.Point(33, 78);
            this.cylatroLabel3.Name = "cylatroLabel3";
            this.cylatroLabel3.OrangeBox = false;
            this.cylatroLabel3.Size = new System.Drawing.Size(52, 13);
            this.cylatroLabel3.TabIndex = 6;
            this.cylatroLabel3.Text = "Untertitel:";
            this.cylatroLabel3.ToColor = System.Drawing.Color.Transparent;

            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BorderColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderWidth = 0;
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.FromColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(14, 52);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.OrangeBox = false;
            this.lblTitle.Size = new System.Drawing.Size(71, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Angebotstitel:";
            this.lblTitle.ToColor = System.Drawing.Color.Transparent;

            //
            // cylatroLabel1
            //
            this.cylatroLabel1.AutoSize = true;
            this.cylatroLabel1.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.BorderWidth = 0;
            this.cylatroLabel1.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel1.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel1.Location = new System.Drawing.Point(7, 26);
            this.cylatroLabel1.Name = "cylatroLabel1";
            this.cylatroLabel1.OrangeBox = false;
            this.cylatroLabel1.Size = new System.Drawing.Size(78, 13);
            this.cylatroLabel1.TabIndex = 0;
            this.cylatroLabel1.Text = "Vorlagenname:";
            this.cylatroLabel1.ToColor = System.Drawing.Color.Transparent;

            //
            // gbAutomatischEinstellen
            //
            this.gbAutomatischEinstellen.Controls.Add(this.label5);
            this.gbAutomatischEinstellen.Controls.Add(this.nudSchwelleAutomatischEinstellen);
            this.gbAutomatischEinstellen.Controls.Add(this.cbAutomatischEinstellen);
            this.gbAutomatischEinstellen.Dock = DockStyle.Fill;
            this.gbAutomatischEinstellen.Location = new System.Drawing.Point(8, 435);
            this.gbAutomatischEinstellen.Name = "gbAutomatischEinstellen";
            this.gbAutomatischEinstellen.Size = new System.Drawing.Size(889, 49);
            this.gbAutomatischEinstellen.TabIndex = 8;
            this.gbAutomatischEinstellen.TabStop = false;
            this.gbAutomatischEinstellen.Text = "Angebot automatisch einstellen";

            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(788, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "beträgt.";

            //
            // nudSchwelleAutomatischEinstellen
            //
            this.nudSchwelleAutomatischEinstellen.Location = new System.Drawing.Point(659, 18);
            this.nudSchwelleAutomatischEinstellen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSchwelleAutomatischEinstellen.Name = "nudSchwelleAutomatischEinstellen";
            this.nudSchwelleAutomatischEinstellen.Size = new System.Drawing.Size(100, 20);
            this.nudSchwelleAutomatischEinstellen.TabIndex = 1;
            this.nudSchwelleAutomatischEinstellen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});

            //
            // cbAutomatischEinstellen
            //
            this.cbAutomatischEinstellen.AutoSize = true;
            this.cbAutomatischEinstellen.Location = new System.Drawing.Point(10, 19);
            this.cbAutomatischEinstellen.Name = "cbAutomatischEinstellen";
            this.cbAutomatischEinstellen.Size = new System.Drawing.Size(623, 17);
            this.cbAutomatischEinstellen.TabIndex = 0;
            this.cbAutomatischEinstellen.Text = "Stelle An&gebot automatisch ein (sofern noch nicht auf diesem Marktplatz laufend)," +
    " wenn verfügbarer Lagerbestand mindestens ";
            this.cbAutomatischEinstellen.UseVisualStyleBackColor = true;
            this.cbAutomatischEinstellen.CheckedChanged += new System.EventHandler(this.cbAutomatischEinstellen_CheckedChanged);

            //
            // gbAngebotsdauer
            //
            this.gbAngebotsdauer.Controls.Add(this.cylatroLabel6);
            this.gbAngebotsdauer.Controls.Add(this.lblListingEndsOn);
            this.gbAngebotsdauer.Controls.Add(this.cmbListingDuration);
            this.gbAngebotsdauer.Controls.Add(this.cylatroLabel5);
            this.gbAngebotsdauer.Dock = DockStyle.Fill;
            this.gbAngebotsdauer.Location = new System.Drawing.Point(294, 116);
            this.gbAngebotsdauer.Name = "gbAngebotsdauer";
            this.gbAngebotsdauer.OverlayBackColor = System.Drawing.Color.Black;
            this.gbAngebotsdauer.OverlayOpacity = 50;
            this.gbAngebotsdauer.OverlayVisible = false;
            this.gbAngebotsdauer.Size = new System.Drawing.Size(228, 67);
            this.gbAngebotsdauer.TabIndex = 2;
            this.gbAngebotsdauer.TabStop = false;
            this.gbAngebotsdauer.Text = "Angebotsdauer";

            //
            // cylatroLabel6
            //
            this.cylatroLabel6.AutoSize = true;
            this.cylatroLabel6.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel6.BorderWidth = 0;
            this.cylatroLabel6.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel6.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel6.Location = new System.Drawing.Point(172, 22);
            this.cylatroLabel6.Name = "cylatroLabel6";
            this.cylatroLabel6.OrangeBox = false;
            this.cylatroLabel6.Size = new System.Drawing.Size(32, 13);
            this.cylatroLabel6.TabIndex = 3;
            this.cylatroLabel6.Text = "Tage";
            this.cylatroLabel6.ToColor = System.Drawing.Color.Transparent;

            //
            // lblListingEndsOn
            //
            this.lblListingEndsOn.AutoSize = true;
            this.lblListingEndsOn.BorderColor = System.Drawing.Color.Transparent;
            this.lblListingEndsOn.BorderWidth = 0;
            this.lblListingEndsOn.ForeColor = System.Drawing.Color.Black;
            this.lblListingEndsOn.FromColor = System.Drawing.Color.Transparent;
            this.lblListingEndsOn.Location = new System.Drawing.Point(6, 43);
            this.lblListingEndsOn.Name = "lblListingEndsOn";
            this.lblListingEndsOn.OrangeBox = false;
            this.lblListingEndsOn.Size = new System.Drawing.Size(30, 13);
            this.lblListingEndsOn.TabIndex = 5;
            this.lblListingEndsOn.Text = "-test-";
            this.lblListingEndsOn.ToColor = System.Drawing.Color.Transparent;

            //
            // cmbListingDuration
            //
            this.cmbListingDuration.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbListingDuration.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbListingDuration.FormattingEnabled = true;
            this.cmbListingDuration.ItemHeight = 13;
            this.cmbListingDuration.ListViewEx = null;
            this.cmbListingDuration.Location = new System.Drawing.Point(94, 19);
            this.cmbListingDuration.Name = "cmbListingDuration";
            this.cmbListingDuration.ReloadActivated = false;
            this.cmbListingDuration.Size = new System.Drawing.Size(72, 19);
            this.cmbListingDuration.TabIndex = 2;
            this.cmbListingDuration.SelectedIndexChanged += new System.EventHandler(this.cmbListingDuration_SelectedIndexChanged);

            //
            // cylatroLabel5
            //
            this.cylatroLabel5.AutoSize = true;
            this.cylatroLabel5.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel5.BorderWidth = 0;
            this.cylatroLabel5.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel5.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel5.Location = new System.Drawing.Point(6, 22);
            this.cylatroLabel5.Name = "cylatroLabel5";
            this.cylatroLabel5.OrangeBox = false;
            this.cylatroLabel5.Size = new System.Drawing.Size(82, 13);
            this.cylatroLabel5.TabIndex = 1;
            this.cylatroLabel5.Text = "Angebotsdauer:";
            this.cylatroLabel5.ToColor = System.Drawing.Color.Transparent;

            //
            // gbAngebotstyp
            //
            this.gbAngebotstyp.Controls.Add(this.cbPrivateListing);
            this.gbAngebotstyp.Controls.Add(this.cbBestandReservieren);
            this.gbAngebotstyp.Controls.Add(this.rbFixedPriceItem);
            this.gbAngebotstyp.Controls.Add(this.rbChinese);
            this.gbAngebotstyp.Dock = DockStyle.Fill;
            this.gbAngebotstyp.Location = new System.Drawing.Point(8, 116);
            this.gbAngebotstyp.Name = "gbAngebotstyp";
            this.gbAngebotstyp.OverlayBackColor = System.Drawing.Color.Black;
            this.gbAngebotstyp.OverlayOpacity = 50;
            this.gbAngebotstyp.OverlayVisible = false;
            this.gbAngebotstyp.Size = new System.Drawing.Size(280, 67);
            this.gbAngebotstyp.TabIndex = 1;
            this.gbAngebotstyp.TabStop = false;
            this.gbAngebotstyp.Text = "Angebotstyp";

            //
            // cbPrivateListing
            //
            this.cbPrivateListing.AutoSize = true;
            this.cbPrivateListing.Location = new System.Drawing.Point(136, 42);
            this.cbPrivateListing.Name = "cbPrivateListing";
            this.cbPrivateListing.Size = new System.Drawing.Size(134, 17);
            this.cbPrivateListing.TabIndex = 3;
            this.cbPrivateListing.Text = "Käufer bleiben &anonym";
            this.cbPrivateListing.UseVisualStyleBackColor = true;

            //
            // cbBestandReservieren
            //
            this.cbBestandReservieren.AutoSize = true;
            this.cbBestandReservieren.Location = new System.Drawing.Point(10, 42);
            this.cbBestandReservieren.Name = "cbBestandReservieren";
            this.cbBestandReservieren.Size = new System.Drawing.Size(120, 17);
            this.cbBestandReservieren.TabIndex = 2;
            this.cbBestandReservieren.Text = "&Bestand reservieren";
            this.cbBestandReservieren.UseVisualStyleBackColor = true;

            //
            // rbFixedPriceItem
            //
            this.rbFixedPriceItem.AutoSize = true;
            this.rbFixedPriceItem.Location = new System.Drawing.Point(10, 20);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }

        private System.ComponentModel.Container components;
        private privaNix.cylatroTabControl tc;
        private System.Windows.Forms.TabPage tpListing;
        private System.Windows.Forms.TableLayoutPanel tlpListing;
        private melveFen.Forms.Ebay.Modules.EbayProduktkennzeichnungControl ebayProduktkennzeichnungControl;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox cbNurAnGewerbliche;
        private System.Windows.Forms.CheckBox cbEbayPlus;
        private privaNix.cylatroLabel cylatroLabel33;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbPremium;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.PictureBox imgTitelInfo;
        private privaNix.SplitButton btnVPE;
        private System.Windows.Forms.ContextMenuStrip cmsGrundpreis;
        private System.Windows.Forms.ToolStripMenuItem amAnfangAnhaengenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amEndeAnhaengenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem entfernenToolStripMenuItem;
        private System.Windows.Forms.Label lblRestZeichenTitel;
        private System.Windows.Forms.Label lblRestZeichenUnterTitel;
        private System.Windows.Forms.TextBox tbTemplateName;
        private talteNor.cylatroTextBox tbSubTitle;
        private talteNor.cylatroTextBox tbTitle;
        private privaNix.cylatroLabel cylatroLabel14;
        private privaNix.cylatroLabel cylatroLabel3;
        private privaNix.cylatroLabel lblTitle;
        private privaNix.cylatroLabel cylatroLabel1;
        private System.Windows.Forms.GroupBox gbAutomatischEinstellen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudSchwelleAutomatischEinstellen;
        private System.Windows.Forms.CheckBox cbAutomatischEinstellen;
        private privaNix.cylatroGroupBox gbAngebotsdauer;
        private privaNix.cylatroLabel cylatroLabel6;
        private privaNix.cylatroLabel lblListingEndsOn;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbListingDuration;
        private privaNix.cylatroLabel cylatroLabel5;
        private privaNix.cylatroGroupBox gbAngebotstyp;
        private System.Windows.Forms.CheckBox cbPrivateListing;
        private System.Windows.Forms.CheckBox cbBestandReservieren;
        private System.Windows.Forms.RadioButton rbFixedPriceItem;
        private System.Windows.Forms.RadioButton rbChinese;
        private privaNix.cylatroGroupBox gbPreise;
        private System.Windows.Forms.LinkLabel llblStreichpreis;
        private System.Windows.Forms.ComboBox cmbStreichpreisTyp;
        private privaNix.cylatroLabel lblStreichpreisTyp;
        private talteNor.cylatroTextBox tbStreichpreis;
        private privaNix.cylatroLabel lblStreichpreis;
        private System.Windows.Forms.CheckBox cbIstVerkaufsaktion;
        private System.Windows.Forms.TextBox tbWaehrung;
        private System.Windows.Forms.CheckBox cbUmsatzsteuerSenden;
        private talteNor.cylatroTextBox tbVatPercent;
        private privaNix.cylatroLabel cylatroLabel10;
        private privaNix.cylatroLabel lblVatPercent;
        private privaNix.cylatroLabel lblStartPrice;
        private talteNor.cylatroTextBox tbBuyItNowPrice;
        private talteNor.cylatroTextBox tbReservePrice;
        private talteNor.cylatroTextBox tbStartPrice;
        private privaNix.cylatroLabel lblReservePrice;
        private privaNix.cylatroLabel lblBuyItNowPrice;
        private privaNix.cylatroGroupBox gbArtikelstandort;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbArtikelstandort;
        private privaNix.cylatroLabel cylatroLabel16;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbCountry;
        private privaNix.cylatroLabel cylatroLabel15;
        private talteNor.cylatroTextBox tbLocation;
        private talteNor.cylatroTextBox tbPostalCode;
        private privaNix.cylatroLabel cylatroLabel17;
        private privaNix.cylatroGroupBox gbMengen;
        private System.Windows.Forms.GroupBox gbMengeAutomatischAuffuellen;
        private System.Windows.Forms.Label lblMaxMinQuantity;
        private System.Windows.Forms.TableLayoutPanel tlpMengeAutomatischAuffuellen;
        private talteNor.cylatroTextBox tbMinQuantity;
        private System.Windows.Forms.Label lblMinQuantity;
        private System.Windows.Forms.CheckBox cbMaxQuantity;
        private talteNor.cylatroTextBox tbMaxQuantity;
        private System.Windows.Forms.TableLayoutPanel tlpMengen;
        private privaNix.cylatroLabel lblQuantity;
        private System.Windows.Forms.TextBox tbZulauf;
        private System.Windows.Forms.TextBox tbPuffer;
        private System.Windows.Forms.Label label4;
        private talteNor.cylatroTextBox tbQuantity;
        private privaNix.cylatroLabel cylatroLabel13;
        private System.Windows.Forms.TextBox tbReserviert;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAufLager;
        private talteNor.cylatroTextBox tbLotSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbVerfuegbar;
        private System.Windows.Forms.Label lblReserviert;
        private System.Windows.Forms.Label lblAufLager;
        private privaNix.cylatroGroupBox gbAuktionsstart;
        private System.Windows.Forms.LinkLabel llblStartzeitplanung;
        private System.Windows.Forms.Label lblScheduleTimeClock;
        private System.Windows.Forms.ComboBox cmbScheduleTimeHours;
        private System.Windows.Forms.ComboBox cmbScheduleTimeMinutes;
        private System.Windows.Forms.Label lblScheduleTimeSeparator;
        private System.Windows.Forms.Label lblScheduleTimeAt;
        private System.Windows.Forms.RadioButton rbStartTimePlanning;
        private System.Windows.Forms.RadioButton rbStartAtOnce;
        private System.Windows.Forms.DateTimePicker dtpScheduleDate;
        private privaNix.cylatroGroupBox gbPreisVorschlagen;
        private privaNix.cylatroLabel lblBestOfferMinPrice;
        private talteNor.cylatroTextBox tbBestOfferMinPrice;
        private privaNix.cylatroLabel lblBestOfferAutoAcceptPrice;
        private talteNor.cylatroTextBox tbBestOfferAutoAcceptPrice;
        private System.Windows.Forms.CheckBox cbBestOfferEnabled;
        private System.Windows.Forms.TabPage tpCategory1;
        private System.Windows.Forms.TabPage tpCategory2;
        private System.Windows.Forms.TabPage tpShopCategory;
        private System.Windows.Forms.CheckBox cbShopkategorienAlphabetisch;
        private System.Windows.Forms.Label lblShopCategories2;
        private System.Windows.Forms.Label lblShopCategories1;
        private System.Windows.Forms.TreeView tvShopCategories2;
        private System.Windows.Forms.TreeView tvShopCategories1;
        private System.Windows.Forms.TableLayoutPanel tlpShopCategory;
        private System.Windows.Forms.TabPage tpShippingPayment;
        private System.Windows.Forms.TableLayoutPanel tlpShippingPayment;
        private melveFen.Forms.Ebay.Modules.EbayRueckgabeOptInklRahmenBdgUserControl _ebayRueckgabeOptInklRahmenBdgUserControl;
        private privaNix.cylatroGroupBox gbZahlung;
        private System.Windows.Forms.TableLayoutPanel tlpZahlung;
        private talteNor.MultilineTextBox tbPaymentInstructions;
        private privaNix.cylatroLabel cylatroLabel24;
        private System.Windows.Forms.Label lblRahmenbedingungZahlung;
        private System.Windows.Forms.CheckBox cbSofortigeBezahlung;
        private System.Windows.Forms.Panel pnlPaymentMethods;
        private System.Windows.Forms.TableLayoutPanel tlpPaymentMethods;
        private talteNor.cylatroTextBox tbPayPalEmail;
        private System.Windows.Forms.ComboBox cmbRahmenbedingungZahlung;
        private System.Windows.Forms.Label label1;
        private privaNix.cylatroGroupBox gbVersand;
        private System.Windows.Forms.TableLayoutPanel tlpVersand;
        private System.Windows.Forms.Label lblRahmenbedingungVersand;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbRahmenbedingungVersand;
        private System.Windows.Forms.CheckBox cbGetItFast;
        private System.Windows.Forms.CheckBox cbUseInternationalShippingCostTable;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbDispatchTimeMax;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvShipToLocationInternational1;
        private privaNix.cylatroLabel cylatroLabel23;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvShipToLocationInternational3;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvShipToLocationInternational2;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbShippingServiceInternational1;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbDiscountProfileInternational;
        private talteNor.cylatroTextBox tbShippingCostAdditionalInternational2;
        private privaNix.cylatroLabel lblDiscountProfileInternational;
        private System.Windows.Forms.CheckBox cbDiscountProfileInternational;
        private talteNor.cylatroTextBox tbShippingCostAdditionalInternational1;
        private talteNor.cylatroTextBox tbShippingCostAdditionalInternational3;
        private privaNix.cylatroLabel cylatroLabel9;
        private talteNor.cylatroTextBox tbShippingCostInternational3;
        private talteNor.cylatroTextBox tbShippingCostInternational2;
        private talteNor.cylatroTextBox tbShippingCostInternational1;
        private privaNix.cylatroLabel cylatroLabel19;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbShippingServiceInternational3;
        private privaNix.cylatroLabel cylatroLabel18;
        private privaNix.cylatroLabel cylatroLabel11;
        private privaNix.cylatroLabel lblVersandWaehrungInternational;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbShippingServiceInternational2;
        private System.Windows.Forms.CheckBox cbUseHomeShippingCostTable;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbShippingServiceHome1;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbShippingServiceHome2;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbDiscountProfileHome;
        private privaNix.cylatroLabel cylatroLabel2;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbShippingServiceHome3;
        private privaNix.cylatroLabel lblDiscountProfileHome;
        private talteNor.cylatroTextBox tbShippingCostAdditionalHome3;
        private System.Windows.Forms.CheckBox cbDiscountProfileHome;
        private talteNor.cylatroTextBox tbShippingCostHome3;
        private talteNor.cylatroTextBox tbShippingCostAdditionalHome2;
        private talteNor.cylatroTextBox tbShippingCostHome2;
        private talteNor.cylatroTextBox tbShippingCostHome1;
        private talteNor.cylatroTextBox tbShippingCostAdditionalHome1;
        private privaNix.cylatroLabel lblVersandWaehrungInland;
        private System.Windows.Forms.TabPage tpDesignTemplate;
        private System.Windows.Forms.TableLayoutPanel tlpDesignTemplate;
        private privaNix.cylatroLabel cylatroLabel41;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cmbHitCounter;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button btnShowDesignTemplatePreview;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvDesignTemplates;
        private System.Windows.Forms.TabPage tpTexts;
        private System.Windows.Forms.TableLayoutPanel tlpTexts;
        private privaNix.cylatroLabel lblTextsText;
        private talteNor.MultilineTextBox tbHtmlTemplateTagValue;
        private System.Windows.Forms.Button btnHtml;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvHtmlTemplateTags;
        private privaNix.cylatroLabel lblTextsDesignTemplate;
        private System.Windows.Forms.TabPage tpImages;
        private System.Windows.Forms.TableLayoutPanel tlpImages;
        private System.Windows.Forms.FlowLayoutPanel flpImageGallery;
        private System.Windows.Forms.RadioButton rbGalleryFeatured;
        private System.Windows.Forms.RadioButton rbGalleryPlus;
        private System.Windows.Forms.RadioButton rbGalleryStandard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.PictureBox oPictureBox12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox oPictureBox08;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox oPictureBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox oPictureBox10;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.PictureBox oPictureBox07;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.PictureBox oPictureBox09;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PictureBox oPictureBox06;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.PictureBox oPictureBox05;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox oPictureBox04;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox oPictureBox03;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox oPictureBox02;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox oPictureBox01;
        private System.Windows.Forms.TabPage tpVariations;
        private System.Windows.Forms.GroupBox gbVariations;
        private System.Windows.Forms.TableLayoutPanel tlpVariations;
        private System.Windows.Forms.TableLayoutPanel tlpVariationsHeader;
        private System.Windows.Forms.FlowLayoutPanel flpVariationsSelection;
        private System.Windows.Forms.TableLayoutPanel tlpVariationsActions;
        private System.Windows.Forms.ComboBox cmbSetzeStreichpreisTyp;
        private talteNor.NumericTextBox tbSetzeStreichpreis;
        private System.Windows.Forms.Button btnSetzeStreichpreisTyp;
        private System.Windows.Forms.Button btnSetzeStreichpreis;
        private talteNor.NumericTextBox tbSetzeMinimaleMenge;
        private System.Windows.Forms.Button btnSetzeMinimaleMenge;
        private System.Windows.Forms.Button btnSelectAllVariations;
        private talteNor.NumericTextBox tbSetzeMaximaleMenge;
        private System.Windows.Forms.Button btnSetzeMaximaleMenge;
        private System.Windows.Forms.Button btnSetzeAbweichendeEAN;
        private System.Windows.Forms.TextBox tbSetzeAbweichendeEAN;
        private talteNor.NumericTextBox tbSetzeAnzahlZuEbay;
        private System.Windows.Forms.Button btnSetzeAnzahlZuEbay;
        private talteNor.NumericTextBox tbSetzeKaufpreis;
        private System.Windows.Forms.Button btnSetzeKaufpreis;
        private System.Windows.Forms.Button btnUncheckAllVariations;
        private System.Windows.Forms.Button btnCheckAllVariations;
        private System.Windows.Forms.ComboBox cmbVariations;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvVariations;
        private privaNix.cylatroLabel cylatroLabel42;
        private System.Windows.Forms.TabPage tpMarketing;
        private System.Windows.Forms.GroupBox gbNegotiation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private talteNor.MultilineTextBox tbNegotiationMessageOptionalText;
        private System.Windows.Forms.Label lblNegotiationMessageCharsLeft;
        private System.Windows.Forms.Label lblNegotiationAbsoluteRebateCurrency;
        private talteNor.NumericTextBox tbNegotiationAbsoluteRebate;
        private System.Windows.Forms.RadioButton rbNegotiationAbsoluteRebate;
        private System.Windows.Forms.Label lblNegotiationPercentageRebateCalc;
        private talteNor.NumericTextBox tbNegotiationPercentageRebate;
        private System.Windows.Forms.RadioButton rbNegotiationPercentageRebate;
        private System.Windows.Forms.Label lblNegotiationRebate;
        private System.Windows.Forms.Label lblNegotiationMessageOptional;
        private System.Windows.Forms.Label lblNegotiationRebateAmountItems;
        private talteNor.NumericTextBox tbNegotiationRebateAmountItems;
        private System.Windows.Forms.Label lblNegotiationRebateAmountItemsCalc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblNegotiationsGlobalSettingsActive;
        private System.Windows.Forms.PictureBox pbNegotiationAutomateTooltip;
        private System.Windows.Forms.CheckBox cbNegotiationAuto;
        private System.Windows.Forms.Label lblNegotiationAuto;
        private System.Windows.Forms.PictureBox pbNegotiationGlobalSettingsOverrideTooltip;
        private System.Windows.Forms.Label lblNegotiationGlobalSettingsOverride;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.CheckBox cbNegotiationGlobalSettingsOverride;
        private System.Windows.Forms.TabPage tpRichtlinien;
        private melveFen.Forms.Ebay.EbayItemForm.Richtlinien.EbayRichtlinienControl ebayRichtlinienControl1;
        private privaNix.cylatroDialogHeader dh;
        private System.Windows.Forms.FlowLayoutPanel dialogFooterFlowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel dialogFooterTableLayoutPanel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel Panel;
    }
}
