namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS
{
    partial class GlsDeliveryOptionsSettingsControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.gbUseShopDelivery = new talteNor.CheckGroupBox();
            this.tblShopDeliverySettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnShopId = new System.Windows.Forms.Button();
            this.tbShopId = new System.Windows.Forms.TextBox();
            this.lblShopId = new System.Windows.Forms.Label();
            this.cbAutoSelectShop = new System.Windows.Forms.CheckBox();
            this.gbUsePlaceOfDeposit = new talteNor.CheckGroupBox();
            this.tblPlaceOfDepositSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbDepositContact = new System.Windows.Forms.TextBox();
            this.tbDepositDescription = new System.Windows.Forms.TextBox();
            this.btnDepositContact = new System.Windows.Forms.Button();
            this.btnDepositDescription = new System.Windows.Forms.Button();
            this.lblDepositContact = new System.Windows.Forms.Label();
            this.lblDepositDescription = new System.Windows.Forms.Label();
            this.gbUseIdentPin = new talteNor.CheckGroupBox();
            this.gbExpressParcel = new talteNor.CheckGroupBox();
            this.tblExpressParcelAdditionalServices = new System.Windows.Forms.TableLayoutPanel();
            this.cbTimeDefiniteService = new System.Windows.Forms.CheckBox();
            this.imgTimeDefiniteServiceHint = new System.Windows.Forms.PictureBox();
            this.cobTimeDefiniteService = new System.Windows.Forms.ComboBox();
            this.cbSaturdayService = new System.Windows.Forms.CheckBox();
            this.imgSaturdayServiceHint = new System.Windows.Forms.PictureBox();
            this.cobSaturdayService = new System.Windows.Forms.ComboBox();
            this.gbUseLimitedQuantity = new talteNor.CheckGroupBox();
            this.tblLimitedQuantitySettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbLimitedQuantityWeight = new System.Windows.Forms.TextBox();
            this.btnLimitedQuantityWeight = new System.Windows.Forms.Button();
            this.lblLimitedQuantityWeight = new System.Windows.Forms.Label();
            this.gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbAddonLiability = new System.Windows.Forms.CheckBox();
            this.cbGuaranteed24 = new System.Windows.Forms.CheckBox();
            this.tlpFlexDelivery = new System.Windows.Forms.TableLayoutPanel();
            this.cbFlexDelivery = new System.Windows.Forms.CheckBox();
            this.imgFlexDeliveryHint = new System.Windows.Forms.PictureBox();
            this.cbEnclosedReturn = new System.Windows.Forms.CheckBox();
            this.cbSignatureService = new System.Windows.Forms.CheckBox();
            this.tbDepositPhone = new System.Windows.Forms.TextBox();
            this.btnDepositPhone = new System.Windows.Forms.Button();
            this.lblDepositPhone = new System.Windows.Forms.Label();
            this.tblIdentPinSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnIdentBirthday = new System.Windows.Forms.Button();
            this.tbIdentBirthday = new System.Windows.Forms.TextBox();
            this.lblIdentBirthday = new System.Windows.Forms.Label();
            this.btnIdentPin = new System.Windows.Forms.Button();
            this.tbIdentPin = new System.Windows.Forms.TextBox();
            this.lblIdentPin = new System.Windows.Forms.Label();
            this.ttFlexDelivery = new System.Windows.Forms.ToolTip(this.components);
            this.ttTimeDefiniteService = new System.Windows.Forms.ToolTip(this.components);
            this.ttSaturdayService = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblDeliveryOptionsPanel.SuspendLayout();
            this.gbUseShopDelivery.SuspendLayout();
            this.tblShopDeliverySettingsPanel.SuspendLayout();
            this.gbUsePlaceOfDeposit.SuspendLayout();
            this.tblPlaceOfDepositSettingsPanel.SuspendLayout();
            this.gbExpressParcel.SuspendLayout();
            this.tblExpressParcelAdditionalServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTimeDefiniteServiceHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSaturdayServiceHint)).BeginInit();
            this.gbUseLimitedQuantity.SuspendLayout();
            this.tblLimitedQuantitySettingsPanel.SuspendLayout();
            this.gbDeliveryOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpFlexDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlexDeliveryHint)).BeginInit();
            this.tblIdentPinSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblDeliveryOptionsPanel
            // 
            this.tblDeliveryOptionsPanel.ColumnCount = 1;
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.Controls.Add(this.gbUseShopDelivery, 0, 0);
            this.tblDeliveryOptionsPanel.Controls.Add(this.gbUsePlaceOfDeposit, 0, 1);
            this.tblDeliveryOptionsPanel.Controls.Add(this.gbUseIdentPin, 0, 2);
            this.tblDeliveryOptionsPanel.Controls.Add(this.gbExpressParcel, 0, 3);
            this.tblDeliveryOptionsPanel.Controls.Add(this.gbUseLimitedQuantity, 0, 4);
            this.tblDeliveryOptionsPanel.Controls.Add(this.gbDeliveryOptions, 0, 5);
            this.tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblDeliveryOptionsPanel.Location = new System.Drawing.Point(0, 0);
            this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            this.tblDeliveryOptionsPanel.RowCount = 7;
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.Size = new System.Drawing.Size(320, 564);
            this.tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // gbUseShopDelivery
            // 
            this.gbUseShopDelivery.Controls.Add(this.tblShopDeliverySettingsPanel);
            this.gbUseShopDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUseShopDelivery.Location = new System.Drawing.Point(3, 3);
            this.gbUseShopDelivery.Name = "gbUseShopDelivery";
            this.gbUseShopDelivery.Size = new System.Drawing.Size(314, 73);
            this.gbUseShopDelivery.TabIndex = 0;
            this.gbUseShopDelivery.TabStop = false;
            this.gbUseShopDelivery.Text = "ShopDeliveryService";
            // 
            // tblShopDeliverySettingsPanel
            // 
            this.tblShopDeliverySettingsPanel.ColumnCount = 3;
            this.tblShopDeliverySettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblShopDeliverySettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblShopDeliverySettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblShopDeliverySettingsPanel.Controls.Add(this.btnShopId, 2, 1);
            this.tblShopDeliverySettingsPanel.Controls.Add(this.tbShopId, 1, 1);
            this.tblShopDeliverySettingsPanel.Controls.Add(this.lblShopId, 0, 1);
            this.tblShopDeliverySettingsPanel.Controls.Add(this.cbAutoSelectShop, 1, 0);
            this.tblShopDeliverySettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblShopDeliverySettingsPanel.Location = new System.Drawing.Point(3, 16);
            this.tblShopDeliverySettingsPanel.Name = "tblShopDeliverySettingsPanel";
            this.tblShopDeliverySettingsPanel.RowCount = 3;
            this.tblShopDeliverySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblShopDeliverySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblShopDeliverySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblShopDeliverySettingsPanel.Size = new System.Drawing.Size(308, 54);
            this.tblShopDeliverySettingsPanel.TabIndex = 0;
            // 
            // btnShopId
            // 
            this.btnShopId.AutoSize = true;
            this.btnShopId.Location = new System.Drawing.Point(275, 26);
            this.btnShopId.Name = "btnShopId";
            this.btnShopId.Size = new System.Drawing.Size(30, 27);
            this.btnShopId.TabIndex = 2;
            this.btnShopId.Text = "...";
            this.btnShopId.UseVisualStyleBackColor = true;
            this.btnShopId.Click += new System.EventHandler(this.btnShopId_Click);
            // 
            // tbShopId
            // 
            this.tbShopId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbShopId.Location = new System.Drawing.Point(58, 28);
            this.tbShopId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbShopId.Name = "tbShopId";
            this.tbShopId.Size = new System.Drawing.Size(211, 20);
            this.tbShopId.TabIndex = 1;
            // 
            // lblShopId
            // 
            this.lblShopId.AutoSize = true;
            this.lblShopId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShopId.Location = new System.Drawing.Point(3, 23);
            this.lblShopId.Name = "lblShopId";
            this.lblShopId.Size = new System.Drawing.Size(49, 33);
            this.lblShopId.TabIndex = 9;
            this.lblShopId.Text = "Shop-ID:";
            this.lblShopId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAutoSelectShop
            // 
            this.cbAutoSelectShop.AutoSize = true;
            this.tblShopDeliverySettingsPanel.SetColumnSpan(this.cbAutoSelectShop, 2);
            this.cbAutoSelectShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoSelectShop.Location = new System.Drawing.Point(58, 3);
            this.cbAutoSelectShop.Name = "cbAutoSelectShop";
            this.cbAutoSelectShop.Size = new System.Drawing.Size(247, 17);
            this.cbAutoSelectShop.TabIndex = 0;
            this.cbAutoSelectShop.Text = "Shop automatisch ermitteln";
            this.cbAutoSelectShop.UseVisualStyleBackColor = true;
            // 
            // gbUsePlaceOfDeposit
            // 
            this.gbUsePlaceOfDeposit.Controls.Add(this.tblPlaceOfDepositSettingsPanel);
            this.gbUsePlaceOfDeposit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUsePlaceOfDeposit.Location = new System.Drawing.Point(3, 82);
            this.gbUsePlaceOfDeposit.Name = "gbUsePlaceOfDeposit";
            this.gbUsePlaceOfDeposit.Size = new System.Drawing.Size(314, 110);
            this.gbUsePlaceOfDeposit.TabIndex = 1;
            this.gbUsePlaceOfDeposit.TabStop = false;
            this.gbUsePlaceOfDeposit.Text = "DepositService";
            // 
            // tblPlaceOfDepositSettingsPanel
            // 
            this.tblPlaceOfDepositSettingsPanel.ColumnCount = 3;
            this.tblPlaceOfDepositSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPlaceOfDepositSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPlaceOfDepositSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.tbDepositPhone, 1, 2);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.tbDepositContact, 1, 1);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.tbDepositDescription, 1, 0);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.btnDepositPhone, 2, 2);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.btnDepositContact, 2, 1);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.btnDepositDescription, 2, 0);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.lblDepositPhone, 0, 2);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.lblDepositContact, 0, 1);
            this.tblPlaceOfDepositSettingsPanel.Controls.Add(this.lblDepositDescription, 0, 0);
            this.tblPlaceOfDepositSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPlaceOfDepositSettingsPanel.Location = new System.Drawing.Point(3, 16);
            this.tblPlaceOfDepositSettingsPanel.Name = "tblPlaceOfDepositSettingsPanel";
            this.tblPlaceOfDepositSettingsPanel.RowCount = 4;
            this.tblPlaceOfDepositSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPlaceOfDepositSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPlaceOfDepositSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPlaceOfDepositSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPlaceOfDepositSettingsPanel.Size = new System.Drawing.Size(308, 91);
            this.tblPlaceOfDepositSettingsPanel.TabIndex = 2;
            // 
            // tbDepositContact
            // 
            this.tbDepositContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDepositContact.Location = new System.Drawing.Point(97, 38);
            this.tbDepositContact.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbDepositContact.Name = "tbDepositContact";
            this.tbDepositContact.Size = new System.Drawing.Size(172, 20);
            this.tbDepositContact.TabIndex = 2;
            // 
            // tbDepositDescription
            // 
            this.tbDepositDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDepositDescription.Location = new System.Drawing.Point(97, 5);
            this.tbDepositDescription.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbDepositDescription.Name = "tbDepositDescription";
            this.tbDepositDescription.Size = new System.Drawing.Size(172, 20);
            this.tbDepositDescription.TabIndex = 0;
            // 
            // btnDepositContact
            // 
            this.btnDepositContact.AutoSize = true;
            this.btnDepositContact.Location = new System.Drawing.Point(275, 36);
            this.btnDepositContact.Name = "btnDepositContact";
            this.btnDepositContact.Size = new System.Drawing.Size(30, 27);
            this.btnDepositContact.TabIndex = 3;
            this.btnDepositContact.Text = "...";
            this.btnDepositContact.UseVisualStyleBackColor = true;
            this.btnDepositContact.Click += new System.EventHandler(this.btnDepositContact_Click);
            // 
            // btnDepositDescription
            // 
            this.btnDepositDescription.AutoSize = true;
            this.btnDepositDescription.Location = new System.Drawing.Point(275, 3);
            this.btnDepositDescription.Name = "btnDepositDescription";
            this.btnDepositDescription.Size = new System.Drawing.Size(30, 27);
            this.btnDepositDescription.TabIndex = 1;
            this.btnDepositDescription.Text = "...";
            this.btnDepositDescription.UseVisualStyleBackColor = true;
            this.btnDepositDescription.Click += new System.EventHandler(this.btnDepositDescription_Click);
            // 
            // lblDepositContact
            // 
            this.lblDepositContact.AutoSize = true;
            this.lblDepositContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepositContact.Location = new System.Drawing.Point(3, 33);
            this.lblDepositContact.Name = "lblDepositContact";
            this.lblDepositContact.Size = new System.Drawing.Size(88, 33);
            this.lblDepositContact.TabIndex = 12;
            this.lblDepositContact.Text = "Ansprechpartner:";
            this.lblDepositContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDepositDescription
            // 
            this.lblDepositDescription.AutoSize = true;
            this.lblDepositDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepositDescription.Location = new System.Drawing.Point(3, 0);
            this.lblDepositDescription.Name = "lblDepositDescription";
            this.lblDepositDescription.Size = new System.Drawing.Size(88, 33);
            this.lblDepositDescription.TabIndex = 10;
            this.lblDepositDescription.Text = "Beschreibung:";
            this.lblDepositDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbUseIdentPin
            // 
            this.gbUseIdentPin.Controls.Add(this.tblIdentPinSettingsPanel);
            this.gbUseIdentPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUseIdentPin.Location = new System.Drawing.Point(3, 198);
            this.gbUseIdentPin.Name = "gbUseIdentPin";
            this.gbUseIdentPin.Size = new System.Drawing.Size(314, 59);
            this.gbUseIdentPin.TabIndex = 2;
            this.gbUseIdentPin.TabStop = false;
            this.gbUseIdentPin.Text = "IdentPINService";
            // 
            // gbExpressParcel
            // 
            this.gbExpressParcel.Controls.Add(this.tblExpressParcelAdditionalServices);
            this.gbExpressParcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExpressParcel.Location = new System.Drawing.Point(3, 263);
            this.gbExpressParcel.Name = "gbExpressParcel";
            this.gbExpressParcel.Size = new System.Drawing.Size(314, 85);
            this.gbExpressParcel.TabIndex = 3;
            this.gbExpressParcel.TabStop = false;
            this.gbExpressParcel.Text = "ExpressParcel";
            // 
            // tblExpressParcelAdditionalServices
            // 
            this.tblExpressParcelAdditionalServices.ColumnCount = 3;
            this.tblExpressParcelAdditionalServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblExpressParcelAdditionalServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblExpressParcelAdditionalServices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblExpressParcelAdditionalServices.Controls.Add(this.cbTimeDefiniteService, 0, 0);
            this.tblExpressParcelAdditionalServices.Controls.Add(this.imgTimeDefiniteServiceHint, 1, 0);
            this.tblExpressParcelAdditionalServices.Controls.Add(this.cobTimeDefiniteService, 2, 0);
            this.tblExpressParcelAdditionalServices.Controls.Add(this.cbSaturdayService, 0, 1);
            this.tblExpressParcelAdditionalServices.Controls.Add(this.imgSaturdayServiceHint, 1, 1);
            this.tblExpressParcelAdditionalServices.Controls.Add(this.cobSaturdayService, 2, 1);
            this.tblExpressParcelAdditionalServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblExpressParcelAdditionalServices.Location = new System.Drawing.Point(3, 16);
            this.tblExpressParcelAdditionalServices.Name = "tblExpressParcelAdditionalServices";
            this.tblExpressParcelAdditionalServices.RowCount = 3;
            this.tblExpressParcelAdditionalServices.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblExpressParcelAdditionalServices.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblExpressParcelAdditionalServices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblExpressParcelAdditionalServices.Size = new System.Drawing.Size(308, 66);
            this.tblExpressParcelAdditionalServices.TabIndex = 0;
            // 
            // cbTimeDefiniteService
            // 
            this.cbTimeDefiniteService.AutoSize = true;
            this.cbTimeDefiniteService.Checked = true;
            this.cbTimeDefiniteService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTimeDefiniteService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTimeDefiniteService.Location = new System.Drawing.Point(6, 3);
            this.cbTimeDefiniteService.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cbTimeDefiniteService.Name = "cbTimeDefiniteService";
            this.cbTimeDefiniteService.Size = new System.Drawing.Size(191, 25);
            this.cbTimeDefiniteService.TabIndex = 0;
            this.cbTimeDefiniteService.Text = "TimeDefiniteService (nur Europa)";
            this.cbTimeDefiniteService.UseVisualStyleBackColor = true;
            // 
            // imgTimeDefiniteServiceHint
            // 
            this.imgTimeDefiniteServiceHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgTimeDefiniteServiceHint.Image = global::melveFen.Properties.Resources.info;
            this.imgTimeDefiniteServiceHint.Location = new System.Drawing.Point(203, 3);
            this.imgTimeDefiniteServiceHint.Name = "imgTimeDefiniteServiceHint";
            this.imgTimeDefiniteServiceHint.Size = new System.Drawing.Size(18, 25);
            this.imgTimeDefiniteServiceHint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgTimeDefiniteServiceHint.TabIndex = 19;
            this.imgTimeDefiniteServiceHint.TabStop = false;
            // 
            // cobTimeDefiniteService
            // 
            this.cobTimeDefiniteService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobTimeDefiniteService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTimeDefiniteService.FormattingEnabled = true;
            this.cobTimeDefiniteService.Location = new System.Drawing.Point(227, 3);
            this.cobTimeDefiniteService.Name = "cobTimeDefiniteService";
            this.cobTimeDefiniteService.Size = new System.Drawing.Size(78, 21);
            this.cobTimeDefiniteService.TabIndex = 0;
            // 
            // cbSaturdayService
            // 
            this.cbSaturdayService.AutoSize = true;
            this.cbSaturdayService.Checked = true;
            this.cbSaturdayService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSaturdayService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSaturdayService.Location = new System.Drawing.Point(6, 34);
            this.cbSaturdayService.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cbSaturdayService.Name = "cbSaturdayService";
            this.cbSaturdayService.Size = new System.Drawing.Size(191, 25);
            this.cbSaturdayService.TabIndex = 2;
            this.cbSaturdayService.Text = "SaturdayService (nur Deutschland)";
            this.cbSaturdayService.UseVisualStyleBackColor = true;
            // 
            // imgSaturdayServiceHint
            // 
            this.imgSaturdayServiceHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgSaturdayServiceHint.Image = global::melveFen.Properties.Resources.info;
            this.imgSaturdayServiceHint.Location = new System.Drawing.Point(203, 34);
            this.imgSaturdayServiceHint.Name = "imgSaturdayServiceHint";
            this.imgSaturdayServiceHint.Size = new System.Drawing.Size(18, 25);
            this.imgSaturdayServiceHint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgSaturdayServiceHint.TabIndex = 19;
            this.imgSaturdayServiceHint.TabStop = false;
            // 
            // cobSaturdayService
            // 
            this.cobSaturdayService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cobSaturdayService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSaturdayService.FormattingEnabled = true;
            this.cobSaturdayService.Location = new System.Drawing.Point(227, 34);
            this.cobSaturdayService.Name = "cobSaturdayService";
            this.cobSaturdayService.Size = new System.Drawing.Size(78, 21);
            this.cobSaturdayService.TabIndex = 0;
            // 
            // gbUseLimitedQuantity
            // 
            this.gbUseLimitedQuantity.Controls.Add(this.tblLimitedQuantitySettingsPanel);
            this.gbUseLimitedQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUseLimitedQuantity.Location = new System.Drawing.Point(3, 354);
            this.gbUseLimitedQuantity.Name = "gbUseLimitedQuantity";
            this.gbUseLimitedQuantity.Size = new System.Drawing.Size(314, 55);
            this.gbUseLimitedQuantity.TabIndex = 2;
            this.gbUseLimitedQuantity.TabStop = false;
            this.gbUseLimitedQuantity.Text = "LimitedQuantity";
            // 
            // tblLimitedQuantitySettingsPanel
            // 
            this.tblLimitedQuantitySettingsPanel.ColumnCount = 3;
            this.tblLimitedQuantitySettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLimitedQuantitySettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLimitedQuantitySettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLimitedQuantitySettingsPanel.Controls.Add(this.tbLimitedQuantityWeight, 1, 0);
            this.tblLimitedQuantitySettingsPanel.Controls.Add(this.btnLimitedQuantityWeight, 2, 0);
            this.tblLimitedQuantitySettingsPanel.Controls.Add(this.lblLimitedQuantityWeight, 0, 0);
            this.tblLimitedQuantitySettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLimitedQuantitySettingsPanel.Location = new System.Drawing.Point(3, 16);
            this.tblLimitedQuantitySettingsPanel.Name = "tblLimitedQuantitySettingsPanel";
            this.tblLimitedQuantitySettingsPanel.RowCount = 2;
            this.tblLimitedQuantitySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLimitedQuantitySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLimitedQuantitySettingsPanel.Size = new System.Drawing.Size(308, 36);
            this.tblLimitedQuantitySettingsPanel.TabIndex = 2;
            // 
            // tbLimitedQuantityWeight
            // 
            this.tbLimitedQuantityWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLimitedQuantityWeight.Location = new System.Drawing.Point(53, 5);
            this.tbLimitedQuantityWeight.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbLimitedQuantityWeight.Name = "tbLimitedQuantityWeight";
            this.tbLimitedQuantityWeight.Size = new System.Drawing.Size(216, 20);
            this.tbLimitedQuantityWeight.TabIndex = 4;
            // 
            // btnLimitedQuantityWeight
            // 
            this.btnLimitedQuantityWeight.AutoSize = true;
            this.btnLimitedQuantityWeight.Location = new System.Drawing.Point(275, 3);
            this.btnLimitedQuantityWeight.Name = "btnLimitedQuantityWeight";
            this.btnLimitedQuantityWeight.Size = new System.Drawing.Size(30, 27);
            this.btnLimitedQuantityWeight.TabIndex = 5;
            this.btnLimitedQuantityWeight.Text = "...";
            this.btnLimitedQuantityWeight.UseVisualStyleBackColor = true;
            this.btnLimitedQuantityWeight.Click += new System.EventHandler(this.btnLimitedQuantity_Click);
            // 
            // lblLimitedQuantityWeight
            // 
            this.lblLimitedQuantityWeight.AutoSize = true;
            this.lblLimitedQuantityWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLimitedQuantityWeight.Location = new System.Drawing.Point(3, 0);
            this.lblLimitedQuantityWeight.Name = "lblLimitedQuantityWeight";
            this.lblLimitedQuantityWeight.Size = new System.Drawing.Size(44, 33);
            this.lblLimitedQuantityWeight.TabIndex = 11;
            this.lblLimitedQuantityWeight.Text = "Weight:";
            this.lblLimitedQuantityWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbDeliveryOptions
            // 
            this.gbDeliveryOptions.Controls.Add(this.tableLayoutPanel1);
            this.gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDeliveryOptions.Location = new System.Drawing.Point(3, 415);
            this.gbDeliveryOptions.Name = "gbDeliveryOptions";
            this.gbDeliveryOptions.Size = new System.Drawing.Size(314, 146);
            this.gbDeliveryOptions.TabIndex = 4;
            this.gbDeliveryOptions.TabStop = false;
            this.gbDeliveryOptions.Text = "Sonstige Optionen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbAddonLiability, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbGuaranteed24, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tlpFlexDelivery, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbEnclosedReturn, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbSignatureService, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(308, 127);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // cbAddonLiability
            // 
            this.cbAddonLiability.AutoSize = true;
            this.cbAddonLiability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAddonLiability.Location = new System.Drawing.Point(3, 53);
            this.cbAddonLiability.Name = "cbAddonLiability";
            this.cbAddonLiability.Size = new System.Drawing.Size(302, 17);
            this.cbAddonLiability.TabIndex = 4;
            this.cbAddonLiability.Text = "AddOnLiabilityService";
            this.cbAddonLiability.UseVisualStyleBackColor = true;
            // 
            // cbGuaranteed24
            // 
            this.cbGuaranteed24.AutoSize = true;
            this.cbGuaranteed24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbGuaranteed24.Location = new System.Drawing.Point(3, 3);
            this.cbGuaranteed24.Name = "cbGuaranteed24";
            this.cbGuaranteed24.Size = new System.Drawing.Size(302, 17);
            this.cbGuaranteed24.TabIndex = 1;
            this.cbGuaranteed24.Text = "Guaranteed24Service";
            this.cbGuaranteed24.UseVisualStyleBackColor = true;
            // 
            // tlpFlexDelivery
            // 
            this.tlpFlexDelivery.AutoSize = true;
            this.tlpFlexDelivery.ColumnCount = 2;
            this.tlpFlexDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlexDelivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpFlexDelivery.Controls.Add(this.cbFlexDelivery, 0, 0);
            this.tlpFlexDelivery.Controls.Add(this.imgFlexDeliveryHint, 1, 0);
            this.tlpFlexDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFlexDelivery.Location = new System.Drawing.Point(0, 23);
            this.tlpFlexDelivery.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFlexDelivery.Name = "tlpFlexDelivery";
            this.tlpFlexDelivery.RowCount = 2;
            this.tlpFlexDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpFlexDelivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFlexDelivery.Size = new System.Drawing.Size(308, 27);
            this.tlpFlexDelivery.TabIndex = 3;
            // 
            // cbFlexDelivery
            // 
            this.cbFlexDelivery.AutoSize = true;
            this.cbFlexDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFlexDelivery.Location = new System.Drawing.Point(3, 0);
            this.cbFlexDelivery.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cbFlexDelivery.Name = "cbFlexDelivery";
            this.cbFlexDelivery.Size = new System.Drawing.Size(119, 27);
            this.cbFlexDelivery.TabIndex = 2;
            this.cbFlexDelivery.Text = "FlexDeliveryService";
            this.cbFlexDelivery.UseVisualStyleBackColor = true;
            // 
            // imgFlexDeliveryHint
            // 
            this.imgFlexDeliveryHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgFlexDeliveryHint.Image = global::melveFen.Properties.Resources.info;
            this.imgFlexDeliveryHint.Location = new System.Drawing.Point(128, 3);
            this.imgFlexDeliveryHint.Name = "imgFlexDeliveryHint";
            this.imgFlexDeliveryHint.Size = new System.Drawing.Size(18, 21);
            this.imgFlexDeliveryHint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgFlexDeliveryHint.TabIndex = 3;
            this.imgFlexDeliveryHint.TabStop = false;
            // 
            // cbEnclosedReturn
            // 
            this.cbEnclosedReturn.AutoSize = true;
            this.cbEnclosedReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbEnclosedReturn.Location = new System.Drawing.Point(2, 75);
            this.cbEnclosedReturn.Margin = new System.Windows.Forms.Padding(2);
            this.cbEnclosedReturn.Name = "cbEnclosedReturn";
            this.cbEnclosedReturn.Size = new System.Drawing.Size(304, 17);
            this.cbEnclosedReturn.TabIndex = 5;
            this.cbEnclosedReturn.Text = "ShopReturnService (beigelegt)";
            this.cbEnclosedReturn.UseVisualStyleBackColor = true;
            // 
            // cbSignatureService
            // 
            this.cbSignatureService.AutoSize = true;
            this.cbSignatureService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSignatureService.Location = new System.Drawing.Point(2, 96);
            this.cbSignatureService.Margin = new System.Windows.Forms.Padding(2);
            this.cbSignatureService.Name = "cbSignatureService";
            this.cbSignatureService.Size = new System.Drawing.Size(304, 17);
            this.cbSignatureService.TabIndex = 5;
            this.cbSignatureService.Text = "Signature Service";
            this.cbSignatureService.UseVisualStyleBackColor = true;
            // 
            // tbDepositPhone
            // 
            this.tbDepositPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDepositPhone.Location = new System.Drawing.Point(92, 5);
            this.tbDepositPhone.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbDepositPhone.Name = "tbDepositPhone";
            this.tbDepositPhone.Size = new System.Drawing.Size(177, 20);
            this.tbDepositPhone.TabIndex = 4;
            // 
            // btnDepositPhone
            // 
            this.btnDepositPhone.AutoSize = true;
            this.btnDepositPhone.Location = new System.Drawing.Point(275, 3);
            this.btnDepositPhone.Name = "btnDepositPhone";
            this.btnDepositPhone.Size = new System.Drawing.Size(30, 27);
            this.btnDepositPhone.TabIndex = 5;
            this.btnDepositPhone.Text = "...";
            this.btnDepositPhone.UseVisualStyleBackColor = true;
            this.btnDepositPhone.Click += new System.EventHandler(this.btnDepositPhone_Click);
            // 
            // lblDepositPhone
            // 
            this.lblDepositPhone.AutoSize = true;
            this.lblDepositPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepositPhone.Location = new System.Drawing.Point(3, 0);
            this.lblDepositPhone.Name = "lblDepositPhone";
            this.lblDepositPhone.Size = new System.Drawing.Size(83, 33);
            this.lblDepositPhone.TabIndex = 11;
            this.lblDepositPhone.Text = "Telefonnummer:";
            this.lblDepositPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblIdentPinSettingsPanel
            // 
            this.tblIdentPinSettingsPanel.ColumnCount = 3;
            this.tblIdentPinSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblIdentPinSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblIdentPinSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblIdentPinSettingsPanel.Controls.Add(this.btnIdentBirthday, 2, 1);
            this.tblIdentPinSettingsPanel.Controls.Add(this.tbIdentBirthday, 1, 1);
            this.tblIdentPinSettingsPanel.Controls.Add(this.lblIdentBirthday, 0, 1);
            this.tblIdentPinSettingsPanel.Controls.Add(this.btnIdentPin, 2, 0);
            this.tblIdentPinSettingsPanel.Controls.Add(this.tbIdentPin, 1, 0);
            this.tblIdentPinSettingsPanel.Controls.Add(this.lblIdentPin, 0, 0);
            this.tblIdentPinSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblIdentPinSettingsPanel.Location = new System.Drawing.Point(3, 16);
            this.tblIdentPinSettingsPanel.Name = "tblIdentPinSettingsPanel";
            this.tblIdentPinSettingsPanel.RowCount = 3;
            this.tblIdentPinSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblIdentPinSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblIdentPinSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblIdentPinSettingsPanel.Size = new System.Drawing.Size(308, 60);
            this.tblIdentPinSettingsPanel.TabIndex = 0;
            // 
            // btnIdentBirthday
            // 
            this.btnIdentBirthday.AutoSize = true;
            this.btnIdentBirthday.Location = new System.Drawing.Point(275, 36);
            this.btnIdentBirthday.Name = "btnIdentBirthday";
            this.btnIdentBirthday.Size = new System.Drawing.Size(30, 27);
            this.btnIdentBirthday.TabIndex = 3;
            this.btnIdentBirthday.Text = "...";
            this.btnIdentBirthday.UseVisualStyleBackColor = true;
            this.btnIdentBirthday.Click += new System.EventHandler(this.btnIdentBirthday_Click);
            // 
            // tbIdentBirthday
            // 
            this.tbIdentBirthday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIdentBirthday.Location = new System.Drawing.Point(71, 38);
            this.tbIdentBirthday.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbIdentBirthday.Name = "tbIdentBirthday";
            this.tbIdentBirthday.Size = new System.Drawing.Size(198, 20);
            this.tbIdentBirthday.TabIndex = 2;
            // 
            // lblIdentBirthday
            // 
            this.lblIdentBirthday.AutoSize = true;
            this.lblIdentBirthday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIdentBirthday.Location = new System.Drawing.Point(3, 33);
            this.lblIdentBirthday.Name = "lblIdentBirthday";
            this.lblIdentBirthday.Size = new System.Drawing.Size(62, 33);
            this.lblIdentBirthday.TabIndex = 12;
            this.lblIdentBirthday.Text = "Geburtstag:";
            this.lblIdentBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnIdentPin
            // 
            this.btnIdentPin.AutoSize = true;
            this.btnIdentPin.Location = new System.Drawing.Point(275, 3);
            this.btnIdentPin.Name = "btnIdentPin";
            this.btnIdentPin.Size = new System.Drawing.Size(30, 27);
            this.btnIdentPin.TabIndex = 1;
            this.btnIdentPin.Text = "...";
            this.btnIdentPin.UseVisualStyleBackColor = true;
            this.btnIdentPin.Click += new System.EventHandler(this.btnIdentPin_Click);
            // 
            // tbIdentPin
            // 
            this.tbIdentPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIdentPin.Location = new System.Drawing.Point(71, 5);
            this.tbIdentPin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.tbIdentPin.Name = "tbIdentPin";
            this.tbIdentPin.Size = new System.Drawing.Size(198, 20);
            this.tbIdentPin.TabIndex = 0;
            // 
            // lblIdentPin
            // 
            this.lblIdentPin.AutoSize = true;
            this.lblIdentPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIdentPin.Location = new System.Drawing.Point(3, 0);
            this.lblIdentPin.Name = "lblIdentPin";
            this.lblIdentPin.Size = new System.Drawing.Size(62, 33);
            this.lblIdentPin.TabIndex = 9;
            this.lblIdentPin.Text = "PIN:";
            this.lblIdentPin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GlsDeliveryOptionsSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblDeliveryOptionsPanel);
            this.MinimumSize = new System.Drawing.Size(300, 400);
            this.Name = "GlsDeliveryOptionsSettingsControl";
            this.Size = new System.Drawing.Size(320, 564);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblDeliveryOptionsPanel.ResumeLayout(false);
            this.gbUseShopDelivery.ResumeLayout(false);
            this.gbUseShopDelivery.PerformLayout();
            this.tblShopDeliverySettingsPanel.ResumeLayout(false);
            this.tblShopDeliverySettingsPanel.PerformLayout();
            this.gbUsePlaceOfDeposit.ResumeLayout(false);
            this.gbUsePlaceOfDeposit.PerformLayout();
            this.tblPlaceOfDepositSettingsPanel.ResumeLayout(false);
            this.tblPlaceOfDepositSettingsPanel.PerformLayout();
            this.gbExpressParcel.ResumeLayout(false);
            this.gbExpressParcel.PerformLayout();
            this.tblExpressParcelAdditionalServices.ResumeLayout(false);
            this.tblExpressParcelAdditionalServices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTimeDefiniteServiceHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSaturdayServiceHint)).EndInit();
            this.gbUseLimitedQuantity.ResumeLayout(false);
            this.gbUseLimitedQuantity.PerformLayout();
            this.tblLimitedQuantitySettingsPanel.ResumeLayout(false);
            this.tblLimitedQuantitySettingsPanel.PerformLayout();
            this.gbDeliveryOptions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlpFlexDelivery.ResumeLayout(false);
            this.tlpFlexDelivery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlexDeliveryHint)).EndInit();
            this.tblIdentPinSettingsPanel.ResumeLayout(false);
            this.tblIdentPinSettingsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
        private talteNor.CheckGroupBox gbUseShopDelivery;
        private System.Windows.Forms.TableLayoutPanel tblExpressParcelAdditionalServices;
        private talteNor.CheckGroupBox gbExpressParcel;
        private System.Windows.Forms.CheckBox cbTimeDefiniteService;
        private System.Windows.Forms.ComboBox cobTimeDefiniteService;
        private System.Windows.Forms.PictureBox imgTimeDefiniteServiceHint;
        private System.Windows.Forms.ToolTip ttTimeDefiniteService;
        private System.Windows.Forms.ComboBox cobSaturdayService;
        private System.Windows.Forms.CheckBox cbSaturdayService;
        private System.Windows.Forms.PictureBox imgSaturdayServiceHint;
        private System.Windows.Forms.ToolTip ttSaturdayService;
        private System.Windows.Forms.TableLayoutPanel tblShopDeliverySettingsPanel;
        private System.Windows.Forms.Button btnShopId;
        private System.Windows.Forms.TextBox tbShopId;
        private System.Windows.Forms.Label lblShopId;
        private System.Windows.Forms.CheckBox cbAutoSelectShop;
        private talteNor.CheckGroupBox gbUsePlaceOfDeposit;
        private System.Windows.Forms.TableLayoutPanel tblPlaceOfDepositSettingsPanel;
        private System.Windows.Forms.TableLayoutPanel tblLimitedQuantitySettingsPanel;
        private System.Windows.Forms.Label lblDepositContact;
        private System.Windows.Forms.Label lblDepositPhone;
        private System.Windows.Forms.Label lblLimitedQuantityWeight;
        private System.Windows.Forms.Label lblDepositDescription;
        private System.Windows.Forms.Button btnDepositPhone;
        private System.Windows.Forms.Button btnLimitedQuantityWeight;
        private System.Windows.Forms.Button btnDepositContact;
        private System.Windows.Forms.Button btnDepositDescription;
        private System.Windows.Forms.TextBox tbDepositPhone;
        private System.Windows.Forms.TextBox tbLimitedQuantityWeight;
        private System.Windows.Forms.TextBox tbDepositContact;
        private System.Windows.Forms.TextBox tbDepositDescription;
        private System.Windows.Forms.GroupBox gbDeliveryOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbGuaranteed24;
        private System.Windows.Forms.TableLayoutPanel tlpFlexDelivery;
        private System.Windows.Forms.CheckBox cbFlexDelivery;
        private System.Windows.Forms.PictureBox imgFlexDeliveryHint;
        private System.Windows.Forms.ToolTip ttFlexDelivery;
        private talteNor.CheckGroupBox gbUseIdentPin;
        private talteNor.CheckGroupBox gbUseLimitedQuantity;
        private System.Windows.Forms.TableLayoutPanel tblIdentPinSettingsPanel;
        private System.Windows.Forms.Button btnIdentBirthday;
        private System.Windows.Forms.TextBox tbIdentBirthday;
        private System.Windows.Forms.Label lblIdentBirthday;
        private System.Windows.Forms.Button btnIdentPin;
        private System.Windows.Forms.TextBox tbIdentPin;
        private System.Windows.Forms.Label lblIdentPin;
        private System.Windows.Forms.CheckBox cbAddonLiability;
        private System.Windows.Forms.CheckBox cbEnclosedReturn;
        private System.Windows.Forms.CheckBox cbSignatureService;
    }
}
