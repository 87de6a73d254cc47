namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    partial class WarenLagerTypEditieren
    {
        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader dialogHeader;
        private System.Windows.Forms.Label labelTyp;
        private talteNor.cylatroComboBoxAmazon cylatroComboBoxOrderTypes;
        private System.Windows.Forms.GroupBox groupBoxB2B;
        private System.Windows.Forms.GroupBox groupBoxInventory;
        private talteNor.cylatroComboBoxAmazon cylatroComboBoxOrderInventory;
        private System.Windows.Forms.TextBox textBoxInventoryKundennummer;
        private System.Windows.Forms.Label labelInventoryKundennummer;
        private System.Windows.Forms.TextBox textBoxInventoryUrl;
        private System.Windows.Forms.GroupBox groupBoxInfeed;
        private talteNor.cylatroComboBoxAmazon cylatroComboBoxOrderInfeed;
        private System.Windows.Forms.TextBox textBoxInfeedKundennummer;
        private System.Windows.Forms.Label labelInfeedKundennummer;
        private System.Windows.Forms.TextBox textBoxInfeedUrl;
        private System.Windows.Forms.GroupBox groupBoxDelivery;
        private talteNor.cylatroComboBoxAmazon cylatroComboBoxOrderDelivery;
        private System.Windows.Forms.TextBox textBoxDeliveryKundennummer;
        private System.Windows.Forms.Label labelDeliveryKundennummer;
        private System.Windows.Forms.TextBox textBoxDeliveryUrl;
        private System.Windows.Forms.GroupBox groupBoxOrder;
        private talteNor.cylatroComboBoxAmazon cylatroComboBoxOrderShipping;
        private System.Windows.Forms.TextBox textBoxOrderKundennummer;
        private System.Windows.Forms.Label labelOrderKundennummer;
        private System.Windows.Forms.TextBox textBoxOrderUrl;
        private System.Windows.Forms.CheckBox checkBoxInventory;
        private System.Windows.Forms.CheckBox checkBoxInfeed;
        private System.Windows.Forms.CheckBox checkBoxDelivery;
        private System.Windows.Forms.CheckBox checkBoxOrder;
        private System.Windows.Forms.GroupBox groupBoxInterval;
        private System.Windows.Forms.NumericUpDown iUpDownOrderInterval;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.CheckBox checkBoxLagerbuchBF;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Button ok;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerTypEditieren));
            this.labelTyp = new System.Windows.Forms.Label();
            this.cylatroComboBoxOrderTypes = new talteNor.cylatroComboBoxAmazon();
            this.groupBoxB2B = new System.Windows.Forms.GroupBox();
            this.groupBoxInventory = new System.Windows.Forms.GroupBox();
            this.cylatroComboBoxOrderInventory = new talteNor.cylatroComboBoxAmazon();
            this.textBoxInventoryKundennummer = new System.Windows.Forms.TextBox();
            this.labelInventoryKundennummer = new System.Windows.Forms.Label();
            this.textBoxInventoryUrl = new System.Windows.Forms.TextBox();
            this.groupBoxInfeed = new System.Windows.Forms.GroupBox();
            this.cylatroComboBoxOrderInfeed = new talteNor.cylatroComboBoxAmazon();
            this.textBoxInfeedKundennummer = new System.Windows.Forms.TextBox();
            this.labelInfeedKundennummer = new System.Windows.Forms.Label();
            this.textBoxInfeedUrl = new System.Windows.Forms.TextBox();
            this.groupBoxDelivery = new System.Windows.Forms.GroupBox();
            this.cylatroComboBoxOrderDelivery = new talteNor.cylatroComboBoxAmazon();
            this.textBoxDeliveryKundennummer = new System.Windows.Forms.TextBox();
            this.labelDeliveryKundennummer = new System.Windows.Forms.Label();
            this.textBoxDeliveryUrl = new System.Windows.Forms.TextBox();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.cylatroComboBoxOrderShipping = new talteNor.cylatroComboBoxAmazon();
            this.textBoxOrderKundennummer = new System.Windows.Forms.TextBox();
            this.labelOrderKundennummer = new System.Windows.Forms.Label();
            this.textBoxOrderUrl = new System.Windows.Forms.TextBox();
            this.checkBoxInventory = new System.Windows.Forms.CheckBox();
            this.checkBoxInfeed = new System.Windows.Forms.CheckBox();
            this.checkBoxDelivery = new System.Windows.Forms.CheckBox();
            this.checkBoxOrder = new System.Windows.Forms.CheckBox();
            this.groupBoxInterval = new System.Windows.Forms.GroupBox();
            this.iUpDownOrderInterval = new System.Windows.Forms.NumericUpDown();
            this.labelInterval = new System.Windows.Forms.Label();
            this.checkBoxLagerbuchBF = new System.Windows.Forms.CheckBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dialogHeader = new privaNix.cylatroDialogHeader();
            this.groupBoxB2B.SuspendLayout();
            this.groupBoxInventory.SuspendLayout();
            this.groupBoxInfeed.SuspendLayout();
            this.groupBoxDelivery.SuspendLayout();
            this.groupBoxOrder.SuspendLayout();
            this.groupBoxInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iUpDownOrderInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTyp
            // 
            this.labelTyp.AutoSize = true;
            this.labelTyp.Location = new System.Drawing.Point(12, 63);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(48, 13);
            this.labelTyp.TabIndex = 1;
            this.labelTyp.Text = "Lagertyp:";
            // 
            // cylatroComboBoxOrderTypes
            // 
            this.cylatroComboBoxOrderTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroComboBoxOrderTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroComboBoxOrderTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxOrderTypes.Filter = null;
            this.cylatroComboBoxOrderTypes.FormattingEnabled = true;
            this.cylatroComboBoxOrderTypes.ItemHeight = 17;
            this.cylatroComboBoxOrderTypes.Location = new System.Drawing.Point(66, 60);
            this.cylatroComboBoxOrderTypes.Name = "cylatroComboBoxOrderTypes";
            this.cylatroComboBoxOrderTypes.Size = new System.Drawing.Size(171, 23);
            this.cylatroComboBoxOrderTypes.TabIndex = 2;
            this.cylatroComboBoxOrderTypes.SelectedIndexChanged += new System.EventHandler(this.cylatroComboBoxOrderTypes_SelectedIndexChanged);
            // 
            // groupBoxB2B
            // 
            this.groupBoxB2B.Controls.Add(this.groupBoxInventory);
            this.groupBoxB2B.Controls.Add(this.groupBoxInfeed);
            this.groupBoxB2B.Controls.Add(this.groupBoxDelivery);
            this.groupBoxB2B.Controls.Add(this.groupBoxOrder);
            this.groupBoxB2B.Controls.Add(this.checkBoxInventory);
            this.groupBoxB2B.Controls.Add(this.checkBoxInfeed);
            this.groupBoxB2B.Controls.Add(this.checkBoxDelivery);
            this.groupBoxB2B.Controls.Add(this.checkBoxOrder);
            this.groupBoxB2B.Location = new System.Drawing.Point(15, 89);
            this.groupBoxB2B.Name = "groupBoxB2B";
            this.groupBoxB2B.Size = new System.Drawing.Size(355, 239);
            this.groupBoxB2B.TabIndex = 3;
            this.groupBoxB2B.TabStop = false;
            this.groupBoxB2B.Text = "B2B-Datenaustausch";
            // 
            // groupBoxInventory
            // 
            this.groupBoxInventory.Controls.Add(this.cylatroComboBoxOrderInventory);
            this.groupBoxInventory.Controls.Add(this.textBoxInventoryKundennummer);
            this.groupBoxInventory.Controls.Add(this.labelInventoryKundennummer);
            this.groupBoxInventory.Controls.Add(this.textBoxInventoryUrl);
            this.groupBoxInventory.Location = new System.Drawing.Point(27, 181);
            this.groupBoxInventory.Name = "groupBoxInventory";
            this.groupBoxInventory.Size = new System.Drawing.Size(315, 48);
            this.groupBoxInventory.TabIndex = 1;
            this.groupBoxInventory.TabStop = false;
            this.groupBoxInventory.Text = "Bestand";
            // 
            // cylatroComboBoxOrderInventory
            // 
            this.cylatroComboBoxOrderInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroComboBoxOrderInventory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroComboBoxOrderInventory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxOrderInventory.Filter = null;
            this.cylatroComboBoxOrderInventory.FormattingEnabled = true;
            this.cylatroComboBoxOrderInventory.ItemHeight = 17;
            this.cylatroComboBoxOrderInventory.Location = new System.Drawing.Point(181, 14);
            this.cylatroComboBoxOrderInventory.Name = "cylatroComboBoxOrderInventory";
            this.cylatroComboBoxOrderInventory.Size = new System.Drawing.Size(121, 23);
            this.cylatroComboBoxOrderInventory.TabIndex = 6;
            // 
            // textBoxInventoryKundennummer
            // 
            this.textBoxInventoryKundennummer.Location = new System.Drawing.Point(129, 14);
            this.textBoxInventoryKundennummer.Name = "textBoxInventoryKundennummer";
            this.textBoxInventoryKundennummer.Size = new System.Drawing.Size(33, 20);
            this.textBoxInventoryKundennummer.TabIndex = 5;
            this.textBoxInventoryKundennummer.TextChanged += new System.EventHandler(this.OnlyTwoCharaters);
            // 
            // labelInventoryKundennummer
            // 
            this.labelInventoryKundennummer.AutoSize = true;
            this.labelInventoryKundennummer.Location = new System.Drawing.Point(126, 0);
            this.labelInventoryKundennummer.Name = "labelInventoryKundennummer";
            this.labelInventoryKundennummer.Size = new System.Drawing.Size(36, 13);
            this.labelInventoryKundennummer.TabIndex = 4;
            this.labelInventoryKundennummer.Text = "Kürzel";
            // 
            // textBoxInventoryUrl
            // 
            this.textBoxInventoryUrl.Location = new System.Drawing.Point(6, 14);
            this.textBoxInventoryUrl.Name = "textBoxInventoryUrl";
            this.textBoxInventoryUrl.Size = new System.Drawing.Size(100, 20);
            this.textBoxInventoryUrl.TabIndex = 1;
            this.textBoxInventoryUrl.Text = "http://";
            // 
            // groupBoxInfeed
            // 
            this.groupBoxInfeed.Controls.Add(this.cylatroComboBoxOrderInfeed);
            this.groupBoxInfeed.Controls.Add(this.textBoxInfeedKundennummer);
            this.groupBoxInfeed.Controls.Add(this.labelInfeedKundennummer);
            this.groupBoxInfeed.Controls.Add(this.textBoxInfeedUrl);
            this.groupBoxInfeed.Location = new System.Drawing.Point(27, 127);
            this.groupBoxInfeed.Name = "groupBoxInfeed";
            this.groupBoxInfeed.Size = new System.Drawing.Size(315, 48);
            this.groupBoxInfeed.TabIndex = 1;
            this.groupBoxInfeed.TabStop = false;
            this.groupBoxInfeed.Text = "Zulauf";
            // 
            // cylatroComboBoxOrderInfeed
            // 
            this.cylatroComboBoxOrderInfeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroComboBoxOrderInfeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroComboBoxOrderInfeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxOrderInfeed.Filter = null;
            this.cylatroComboBoxOrderInfeed.FormattingEnabled = true;
            this.cylatroComboBoxOrderInfeed.ItemHeight = 17;
            this.cylatroComboBoxOrderInfeed.Location = new System.Drawing.Point(181, 15);
            this.cylatroComboBoxOrderInfeed.Name = "cylatroComboBoxOrderInfeed";
            this.cylatroComboBoxOrderInfeed.Size = new System.Drawing.Size(121, 23);
            this.cylatroComboBoxOrderInfeed.TabIndex = 6;
            // 
            // textBoxInfeedKundennummer
            // 
            this.textBoxInfeedKundennummer.Location = new System.Drawing.Point(129, 15);
            this.textBoxInfeedKundennummer.Name = "textBoxInfeedKundennummer";
            this.textBoxInfeedKundennummer.Size = new System.Drawing.Size(33, 20);
            this.textBoxInfeedKundennummer.TabIndex = 5;
            this.textBoxInfeedKundennummer.TextChanged += new System.EventHandler(this.OnlyTwoCharaters);
            // 
            // labelInfeedKundennummer
            // 
            this.labelInfeedKundennummer.AutoSize = true;
            this.labelInfeedKundennummer.Location = new System.Drawing.Point(126, 0);
            this.labelInfeedKundennummer.Name = "labelInfeedKundennummer";
            this.labelInfeedKundennummer.Size = new System.Drawing.Size(36, 13);
            this.labelInfeedKundennummer.TabIndex = 4;
            this.labelInfeedKundennummer.Text = "Kürzel";
            // 
            // textBoxInfeedUrl
            // 
            this.textBoxInfeedUrl.Location = new System.Drawing.Point(6, 15);
            this.textBoxInfeedUrl.Name = "textBoxInfeedUrl";
            this.textBoxInfeedUrl.Size = new System.Drawing.Size(100, 20);
            this.textBoxInfeedUrl.TabIndex = 1;
            this.textBoxInfeedUrl.Text = "http://";
            // 
            // groupBoxDelivery
            // 
            this.groupBoxDelivery.Controls.Add(this.cylatroComboBoxOrderDelivery);
            this.groupBoxDelivery.Controls.Add(this.textBoxDeliveryKundennummer);
            this.groupBoxDelivery.Controls.Add(this.labelDeliveryKundennummer);
            this.groupBoxDelivery.Controls.Add(this.textBoxDeliveryUrl);
            this.groupBoxDelivery.Location = new System.Drawing.Point(27, 73);
            this.groupBoxDelivery.Name = "groupBoxDelivery";
            this.groupBoxDelivery.Size = new System.Drawing.Size(315, 48);
            this.groupBoxDelivery.TabIndex = 1;
            this.groupBoxDelivery.TabStop = false;
            this.groupBoxDelivery.Text = "Lieferungen";
            // 
            // cylatroComboBoxOrderDelivery
            // 
            this.cylatroComboBoxOrderDelivery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroComboBoxOrderDelivery.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroComboBoxOrderDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxOrderDelivery.Filter = null;
            this.cylatroComboBoxOrderDelivery.FormattingEnabled = true;
            this.cylatroComboBoxOrderDelivery.ItemHeight = 17;
            this.cylatroComboBoxOrderDelivery.Location = new System.Drawing.Point(181, 17);
            this.cylatroComboBoxOrderDelivery.Name = "cylatroComboBoxOrderDelivery";
            this.cylatroComboBoxOrderDelivery.Size = new System.Drawing.Size(121, 23);
            this.cylatroComboBoxOrderDelivery.TabIndex = 6;
            // 
            // textBoxDeliveryKundennummer
            // 
            this.textBoxDeliveryKundennummer.Location = new System.Drawing.Point(129, 17);
            this.textBoxDeliveryKundennummer.Name = "textBoxDeliveryKundennummer";
            this.textBoxDeliveryKundennummer.Size = new System.Drawing.Size(33, 20);
            this.textBoxDeliveryKundennummer.TabIndex = 5;
            this.textBoxDeliveryKundennummer.TextChanged += new System.EventHandler(this.OnlyTwoCharaters);
            // 
            // labelDeliveryKundennummer
            // 
            this.labelDeliveryKundennummer.AutoSize = true;
            this.labelDeliveryKundennummer.Location = new System.Drawing.Point(126, 0);
            this.labelDeliveryKundennummer.Name = "labelDeliveryKundennummer";
            this.labelDeliveryKundennummer.Size = new System.Drawing.Size(36, 13);
            this.labelDeliveryKundennummer.TabIndex = 4;
            this.labelDeliveryKundennummer.Text = "Kürzel";
            // 
            // textBoxDeliveryUrl
            // 
            this.textBoxDeliveryUrl.Location = new System.Drawing.Point(6, 17);
            this.textBoxDeliveryUrl.Name = "textBoxDeliveryUrl";
            this.textBoxDeliveryUrl.Size = new System.Drawing.Size(100, 20);
            this.textBoxDeliveryUrl.TabIndex = 1;
            this.textBoxDeliveryUrl.Text = "http://";
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.Controls.Add(this.cylatroComboBoxOrderShipping);
            this.groupBoxOrder.Controls.Add(this.textBoxOrderKundennummer);
            this.groupBoxOrder.Controls.Add(this.labelOrderKundennummer);
            this.groupBoxOrder.Controls.Add(this.textBoxOrderUrl);
            this.groupBoxOrder.Location = new System.Drawing.Point(27, 19);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Size = new System.Drawing.Size(315, 48);
            this.groupBoxOrder.TabIndex = 1;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "Aufträge";
            // 
            // cylatroComboBoxOrderShipping
            // 
            this.cylatroComboBoxOrderShipping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroComboBoxOrderShipping.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroComboBoxOrderShipping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxOrderShipping.Filter = null;
            this.cylatroComboBoxOrderShipping.FormattingEnabled = true;
            this.cylatroComboBoxOrderShipping.ItemHeight = 17;
            this.cylatroComboBoxOrderShipping.Location = new System.Drawing.Point(181, 15);
            this.cylatroComboBoxOrderShipping.Name = "cylatroComboBoxOrderShipping";
            this.cylatroComboBoxOrderShipping.Size = new System.Drawing.Size(121, 23);
            this.cylatroComboBoxOrderShipping.TabIndex = 6;
            // 
            // textBoxOrderKundennummer
            // 
            this.textBoxOrderKundennummer.Location = new System.Drawing.Point(129, 15);
            this.textBoxOrderKundennummer.Name = "textBoxOrderKundennummer";
            this.textBoxOrderKundennummer.Size = new System.Drawing.Size(33, 20);
            this.textBoxOrderKundennummer.TabIndex = 5;
            this.textBoxOrderKundennummer.TextChanged += new System.EventHandler(this.OnlyTwoCharaters);
            // 
            // labelOrderKundennummer
            // 
            this.labelOrderKundennummer.AutoSize = true;
            this.labelOrderKundennummer.Location = new System.Drawing.Point(126, 0);
            this.labelOrderKundennummer.Name = "labelOrderKundennummer";
            this.labelOrderKundennummer.Size = new System.Drawing.Size(36, 13);
            this.labelOrderKundennummer.TabIndex = 4;
            this.labelOrderKundennummer.Text = "Kürzel";
            // 
            // textBoxOrderUrl
            // 
            this.textBoxOrderUrl.Location = new System.Drawing.Point(6, 15);
            this.textBoxOrderUrl.Name = "textBoxOrderUrl";
            this.textBoxOrderUrl.Size = new System.Drawing.Size(100, 20);
            this.textBoxOrderUrl.TabIndex = 1;
            this.textBoxOrderUrl.Text = "http://";
            // 
            // checkBoxInventory
            // 
            this.checkBoxInventory.AutoSize = true;
            this.checkBoxInventory.Location = new System.Drawing.Point(6, 198);
            this.checkBoxInventory.Name = "checkBoxInventory";
            this.checkBoxInventory.Size = new System.Drawing.Size(15, 14);
            this.checkBoxInventory.TabIndex = 0;
            this.checkBoxInventory.UseVisualStyleBackColor = true;
            // 
            // checkBoxInfeed
            // 
            this.checkBoxInfeed.AutoSize = true;
            this.checkBoxInfeed.Location = new System.Drawing.Point(6, 145);
            this.checkBoxInfeed.Name = "checkBoxInfeed";
            this.checkBoxInfeed.Size = new System.Drawing.Size(15, 14);
            this.checkBoxInfeed.TabIndex = 0;
            this.checkBoxInfeed.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelivery
            // 
            this.checkBoxDelivery.AutoSize = true;
            this.checkBoxDelivery.Location = new System.Drawing.Point(6, 93);
            this.checkBoxDelivery.Name = "checkBoxDelivery";
            this.checkBoxDelivery.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDelivery.TabIndex = 0;
            this.checkBoxDelivery.UseVisualStyleBackColor = true;
            // 
            // checkBoxOrder
            // 
            this.checkBoxOrder.AutoSize = true;
            this.checkBoxOrder.Location = new System.Drawing.Point(6, 37);
            this.checkBoxOrder.Name = "checkBoxOrder";
            this.checkBoxOrder.Size = new System.Drawing.Size(15, 14);
            this.checkBoxOrder.TabIndex = 0;
            this.checkBoxOrder.UseVisualStyleBackColor = true;
            // 
            // groupBoxInterval
            // 
            this.groupBoxInterval.Controls.Add(this.iUpDownOrderInterval);
            this.groupBoxInterval.Controls.Add(this.labelInterval);
            this.groupBoxInterval.Location = new System.Drawing.Point(376, 89);
            this.groupBoxInterval.Name = "groupBoxInterval";
            this.groupBoxInterval.Size = new System.Drawing.Size(145, 67);
            this.groupBoxInterval.TabIndex = 4;
            this.groupBoxInterval.TabStop = false;
            this.groupBoxInterval.Text = "Intervall";
            // 
            // iUpDownOrderInterval
            // 
            this.iUpDownOrderInterval.Location = new System.Drawing.Point(9, 35);
            this.iUpDownOrderInterval.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.iUpDownOrderInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.iUpDownOrderInterval.Name = "iUpDownOrderInterval";
            this.iUpDownOrderInterval.Size = new System.Drawing.Size(127, 20);
            this.iUpDownOrderInterval.TabIndex = 2;
            this.iUpDownOrderInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(6, 16);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(130, 13);
            this.labelInterval.TabIndex = 1;
            this.labelInterval.Text = "Intervall in Minuten:";
            // 
            // checkBoxLagerbuchBF
            // 
            this.checkBoxLagerbuchBF.AutoSize = true;
            this.checkBoxLagerbuchBF.Location = new System.Drawing.Point(15, 336);
            this.checkBoxLagerbuchBF.Name = "checkBoxLagerbuchBF";
            this.checkBoxLagerbuchBF.Size = new System.Drawing.Size(246, 17);
            this.checkBoxLagerbuchBF.TabIndex = 6;
            this.checkBoxLagerbuchBF.Text = "Kein Lagerbuch bei BF-Bestellung führen";
            this.checkBoxLagerbuchBF.UseVisualStyleBackColor = true;
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.BackColor = System.Drawing.SystemColors.Control;
            this.ok.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ok.Location = new System.Drawing.Point(435, 303);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(90, 23);
            this.ok.TabIndex = 11;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.BackColor = System.Drawing.SystemColors.Control;
            this.cancel.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cancel.Location = new System.Drawing.Point(435, 332);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(90, 23);
            this.cancel.TabIndex = 10;
            this.cancel.Text = "Abbrechen";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(502, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 23);
            this.button1.TabIndex = 9;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dialogHeader
            // 
            this.dialogHeader.BackColor = System.Drawing.Color.White;
            this.dialogHeader.Description = "Legen Sie hier den Typ des Lagers fest.";
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.HelpImage = null;
            this.dialogHeader.HelpText = "";
            this.dialogHeader.HelpUrl = "";
            this.dialogHeader.Location = new System.Drawing.Point(0, 0);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size(537, 50);
            this.dialogHeader.TabIndex = 0;
            this.dialogHeader.Text = "Lagertyp bearbeiten";
            this.dialogHeader.TextImage = global::melveFen.Properties.Resources.Wawi_Lagertypen;
            this.dialogHeader.TextResourceName = "";
            // 
            // WarenLagerTypEditieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 365);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.checkBoxLagerbuchBF);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBoxInterval);
            this.Controls.Add(this.groupBoxB2B);
            this.Controls.Add(this.cylatroComboBoxOrderTypes);
            this.Controls.Add(this.labelTyp);
            this.Controls.Add(this.dialogHeader);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(553, 403);
            this.MinimumSize = new System.Drawing.Size(553, 403);
            this.Name = "WarenLagerTypEditieren";
            this.Text = "Lagertyp bearbeiten";
            this.groupBoxB2B.ResumeLayout(false);
            this.groupBoxB2B.PerformLayout();
            this.groupBoxInventory.ResumeLayout(false);
            this.groupBoxInventory.PerformLayout();
            this.groupBoxInfeed.ResumeLayout(false);
            this.groupBoxInfeed.PerformLayout();
            this.groupBoxDelivery.ResumeLayout(false);
            this.groupBoxDelivery.PerformLayout();
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            this.groupBoxInterval.ResumeLayout(false);
            this.groupBoxInterval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iUpDownOrderInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
