namespace melveFen.Forms.Ebay.EbayItemForm
{
    public partial class EbayItemForm : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private void InitializeComponentPart3()
        {
            this.lblBestOfferMinPrice.FromColor = System.Drawing.Color.Transparent;
            this.lblBestOfferMinPrice.Location = new System.Drawing.Point(66, 20);
            this.lblBestOfferMinPrice.Name = "lblBestOfferMinPrice";
            this.lblBestOfferMinPrice.OrangeBox = false;
            this.lblBestOfferMinPrice.Size = new System.Drawing.Size(105, 13);
            this.lblBestOfferMinPrice.TabIndex = 2;
            this.lblBestOfferMinPrice.Text = "autom. ablehnen bis:";
            this.lblBestOfferMinPrice.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbBestOfferMinPrice
            // 
            this.tbBestOfferMinPrice.BackColor = System.Drawing.Color.White;
            this.tbBestOfferMinPrice.CountDecimalPlaces = 0;
            this.tbBestOfferMinPrice.ExecuteSQLOnEmptyEnter = false;
            this.tbBestOfferMinPrice.Filter = null;
            this.tbBestOfferMinPrice.ForeColor = System.Drawing.Color.Black;
            this.tbBestOfferMinPrice.initialValue = null;
            this.tbBestOfferMinPrice.cylatroListViewEx = null;
            this.tbBestOfferMinPrice.Location = new System.Drawing.Point(177, 17);
            this.tbBestOfferMinPrice.Name = "tbBestOfferMinPrice";
            this.tbBestOfferMinPrice.Numeric = false;
            this.tbBestOfferMinPrice.OnlyThrowBeforeClicked = false;
            this.tbBestOfferMinPrice.Required = false;
            this.tbBestOfferMinPrice.Size = new System.Drawing.Size(100, 20);
            this.tbBestOfferMinPrice.TabIndex = 3;
            this.tbBestOfferMinPrice.UseClearBox = false;
            this.tbBestOfferMinPrice.ValidateOnBlur = false;
            this.tbBestOfferMinPrice.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // lblBestOfferAutoAcceptPrice
            // 
            this.lblBestOfferAutoAcceptPrice.AutoSize = true;
            this.lblBestOfferAutoAcceptPrice.BorderColor = System.Drawing.Color.Transparent;
            this.lblBestOfferAutoAcceptPrice.BorderWidth = 0;
            this.lblBestOfferAutoAcceptPrice.ForeColor = System.Drawing.Color.Black;
            this.lblBestOfferAutoAcceptPrice.FromColor = System.Drawing.Color.Transparent;
            this.lblBestOfferAutoAcceptPrice.Location = new System.Drawing.Point(283, 20);
            this.lblBestOfferAutoAcceptPrice.Name = "lblBestOfferAutoAcceptPrice";
            this.lblBestOfferAutoAcceptPrice.OrangeBox = false;
            this.lblBestOfferAutoAcceptPrice.Size = new System.Drawing.Size(115, 13);
            this.lblBestOfferAutoAcceptPrice.TabIndex = 4;
            this.lblBestOfferAutoAcceptPrice.Text = "autom. akzeptieren ab:";
            this.lblBestOfferAutoAcceptPrice.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbBestOfferAutoAcceptPrice
            // 
            this.tbBestOfferAutoAcceptPrice.BackColor = System.Drawing.Color.White;
            this.tbBestOfferAutoAcceptPrice.CountDecimalPlaces = 0;
            this.tbBestOfferAutoAcceptPrice.ExecuteSQLOnEmptyEnter = false;
            this.tbBestOfferAutoAcceptPrice.Filter = null;
            this.tbBestOfferAutoAcceptPrice.ForeColor = System.Drawing.Color.Black;
            this.tbBestOfferAutoAcceptPrice.initialValue = null;
            this.tbBestOfferAutoAcceptPrice.cylatroListViewEx = null;
            this.tbBestOfferAutoAcceptPrice.Location = new System.Drawing.Point(404, 17);
            this.tbBestOfferAutoAcceptPrice.Name = "tbBestOfferAutoAcceptPrice";
            this.tbBestOfferAutoAcceptPrice.Numeric = false;
            this.tbBestOfferAutoAcceptPrice.OnlyThrowBeforeClicked = false;
            this.tbBestOfferAutoAcceptPrice.Required = false;
            this.tbBestOfferAutoAcceptPrice.Size = new System.Drawing.Size(100, 20);
            this.tbBestOfferAutoAcceptPrice.TabIndex = 5;
            this.tbBestOfferAutoAcceptPrice.UseClearBox = false;
            this.tbBestOfferAutoAcceptPrice.ValidateOnBlur = false;
            this.tbBestOfferAutoAcceptPrice.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // cbBestOfferEnabled
            // 
            this.cbBestOfferEnabled.AutoSize = true;
            this.cbBestOfferEnabled.Location = new System.Drawing.Point(10, 19);
            this.cbBestOfferEnabled.Name = "cbBestOfferEnabled";
            this.cbBestOfferEnabled.Size = new System.Drawing.Size(50, 17);
            this.cbBestOfferEnabled.TabIndex = 1;
            this.cbBestOfferEnabled.Text = "Ak&tiv";
            this.cbBestOfferEnabled.UseVisualStyleBackColor = true;
            this.cbBestOfferEnabled.CheckedChanged += new System.EventHandler(this.cbBestOfferEnabled_CheckedChanged);
            // 
            // tpCategory1
            // 
            this.tpCategory1.BackColor = System.Drawing.Color.White;
            this.tpCategory1.ImageIndex = 1;
            this.tpCategory1.Location = new System.Drawing.Point(4, 22);
            this.tpCategory1.Name = "tpCategory1";
            this.tpCategory1.Size = new System.Drawing.Size(906, 574);
            this.tpCategory1.TabIndex = 1;
            this.tpCategory1.Text = "Kategorie";
            // tpCategory2
            //
            this.tpCategory2.ImageIndex = 2;
            this.tpCategory2.Location = new System.Drawing.Point(4, 22);
            this.tpCategory2.Name = "tpCategory2";
            this.tpCategory2.Size = new System.Drawing.Size(906, 574);
            this.tpCategory2.TabIndex = 2;
            this.tpCategory2.Text = "Kategorie 2";
            this.tpCategory2.UseVisualStyleBackColor = true;
            // 
            // tpShopCategory
            // 
            this.tpShopCategory.Controls.Add(this.tlpShopCategory);
            this.tpShopCategory.ImageIndex = 3;
            this.tpShopCategory.Location = new System.Drawing.Point(4, 22);
            this.tpShopCategory.Name = "tpShopCategory";
            this.tpShopCategory.Size = new System.Drawing.Size(906, 574);
            this.tpShopCategory.TabIndex = 3;
            this.tpShopCategory.Text = "Shop-Kategorie";
            this.tpShopCategory.UseVisualStyleBackColor = true;
            // 
            // tlpShopCategory
            // 
            this.tlpShopCategory.ColumnCount = 2;
            this.tlpShopCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpShopCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpShopCategory.Controls.Add(this.lblShopCategories1, 0, 0);
            this.tlpShopCategory.Controls.Add(this.lblShopCategories2, 1, 0);
            this.tlpShopCategory.Controls.Add(this.tvShopCategories1, 0, 1);
            this.tlpShopCategory.Controls.Add(this.tvShopCategories2, 1, 1);
            this.tlpShopCategory.Controls.Add(this.cbShopkategorienAlphabetisch, 0, 2);
            this.tlpShopCategory.SetColumnSpan(this.cbShopkategorienAlphabetisch, 2);
            this.tlpShopCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpShopCategory.Location = new System.Drawing.Point(0, 0);
            this.tlpShopCategory.Name = "tlpShopCategory";
            this.tlpShopCategory.RowCount = 3;
            this.tlpShopCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpShopCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpShopCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpShopCategory.Size = new System.Drawing.Size(906, 574);
            this.tlpShopCategory.TabIndex = 0;
            // 
            // cbShopkategorienAlphabetisch
            // 
            this.cbShopkategorienAlphabetisch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbShopkategorienAlphabetisch.AutoSize = true;
            this.cbShopkategorienAlphabetisch.Name = "cbShopkategorienAlphabetisch";
            this.cbShopkategorienAlphabetisch.Size = new System.Drawing.Size(130, 17);
            this.cbShopkategorienAlphabetisch.TabIndex = 4;
            this.cbShopkategorienAlphabetisch.Text = "Al&phabetisch sortieren";
            this.cbShopkategorienAlphabetisch.UseVisualStyleBackColor = true;
            // 
            // lblShopCategories2
            // 
            this.lblShopCategories2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShopCategories2.AutoSize = true;
            this.lblShopCategories2.Name = "lblShopCategories2";
            this.lblShopCategories2.Size = new System.Drawing.Size(30, 13);
            this.lblShopCategories2.TabIndex = 1;
            this.lblShopCategories2.Text = "-test-";
            this.lblShopCategories2.UseMnemonic = false;
            // 
            // lblShopCategories1
            // 
            this.lblShopCategories1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblShopCategories1.AutoSize = true;
            this.lblShopCategories1.Name = "lblShopCategories1";
            this.lblShopCategories1.Size = new System.Drawing.Size(30, 13);
            this.lblShopCategories1.TabIndex = 0;
            this.lblShopCategories1.Text = "-test-";
            this.lblShopCategories1.UseMnemonic = false;
            // 
            // tvShopCategories2
            // 
            this.tvShopCategories2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvShopCategories2.Name = "tvShopCategories2";
            this.tvShopCategories2.Size = new System.Drawing.Size(457, 528);
            this.tvShopCategories2.TabIndex = 3;
            // 
            // tvShopCategories1
            // 
            this.tvShopCategories1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvShopCategories1.Name = "tvShopCategories1";
            this.tvShopCategories1.Size = new System.Drawing.Size(436, 528);
            this.tvShopCategories1.TabIndex = 2;
            // 
            // tpShippingPayment
            // 
            this.tpShippingPayment.BackColor = System.Drawing.Color.White;
            this.tpShippingPayment.Controls.Add(this.tlpShippingPayment);
            this.tpShippingPayment.ImageIndex = 4;
            this.tpShippingPayment.Location = new System.Drawing.Point(4, 22);
            this.tpShippingPayment.Name = "tpShippingPayment";
            this.tpShippingPayment.Size = new System.Drawing.Size(906, 574);
            this.tpShippingPayment.TabIndex = 4;
            this.tpShippingPayment.Text = "Versand/Zahlung";
            // 
            // tlpShippingPayment
            // 
            this.tlpShippingPayment.ColumnCount = 2;
            this.tlpShippingPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tlpShippingPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tlpShippingPayment.Controls.Add(this.gbVersand, 0, 0);
            this.tlpShippingPayment.Controls.Add(this.gbZahlung, 1, 0);
            this.tlpShippingPayment.Controls.Add(this._ebayRueckgabeOptInklRahmenBdgUserControl, 1, 1);
            this.tlpShippingPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpShippingPayment.Location = new System.Drawing.Point(0, 0);
            this.tlpShippingPayment.Margin = new System.Windows.Forms.Padding(0);
            this.tlpShippingPayment.Name = "tlpShippingPayment";
            this.tlpShippingPayment.RowCount = 2;
            this.tlpShippingPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpShippingPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpShippingPayment.Size = new System.Drawing.Size(906, 574);
            this.tlpShippingPayment.TabIndex = 0;
            this.tlpShippingPayment.SetRowSpan(this.gbVersand, 2);
            // 
            // _ebayRueckgabeOptInklRahmenBdgUserControl
            // 
            this._ebayRueckgabeOptInklRahmenBdgUserControl.Akzeptiert = "";
            this._ebayRueckgabeOptInklRahmenBdgUserControl.AutoSize = false;
            this._ebayRueckgabeOptInklRahmenBdgUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ebayRueckgabeOptInklRahmenBdgUserControl.Frist = "";
            this._ebayRueckgabeOptInklRahmenBdgUserControl.InternationalAkzeptiert = "";
            this._ebayRueckgabeOptInklRahmenBdgUserControl.InternationaleFrist = "";
            this._ebayRueckgabeOptInklRahmenBdgUserControl.InternationaleVersandkosten = "";
            this._ebayRueckgabeOptInklRahmenBdgUserControl.Margin = new System.Windows.Forms.Padding(4);
            this._ebayRueckgabeOptInklRahmenBdgUserControl.Name = "_ebayRueckgabeOptInklRahmenBdgUserControl";
            this._ebayRueckgabeOptInklRahmenBdgUserControl.SelectedIndexFrist = -1;
            this._ebayRueckgabeOptInklRahmenBdgUserControl.SelectedIndexVersandkosten = -1;
            this._ebayRueckgabeOptInklRahmenBdgUserControl.TabIndex = 2;
            this._ebayRueckgabeOptInklRahmenBdgUserControl.Versandkosten = "";
            // 
            // gbZahlung
            // 
            this.gbZahlung.Controls.Add(this.tlpZahlung);
            this.gbZahlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZahlung.Name = "gbZahlung";
            this.gbZahlung.OverlayBackColor = System.Drawing.Color.Black;
            this.gbZahlung.OverlayOpacity = 50;
            this.gbZahlung.OverlayVisible = false;
            this.gbZahlung.TabIndex = 1;
            this.gbZahlung.TabStop = false;
            this.gbZahlung.Text = "Zahlung";
            // 
            // tlpZahlung
            // 
            this.tlpZahlung.ColumnCount = 2;
            this.tlpZahlung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpZahlung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZahlung.Controls.Add(this.lblRahmenbedingungZahlung, 0, 0);
            this.tlpZahlung.Controls.Add(this.cmbRahmenbedingungZahlung, 1, 0);
            this.tlpZahlung.Controls.Add(this.cbSofortigeBezahlung, 0, 1);
            this.tlpZahlung.Controls.Add(this.pnlPaymentMethods, 0, 2);
            this.tlpZahlung.Controls.Add(this.label1, 0, 3);
            this.tlpZahlung.Controls.Add(this.tbPayPalEmail, 1, 3);
            this.tlpZahlung.Controls.Add(this.cylatroLabel24, 0, 4);
            this.tlpZahlung.Controls.Add(this.tbPaymentInstructions, 0, 5);
            this.tlpZahlung.SetColumnSpan(this.cbSofortigeBezahlung, 2);
            this.tlpZahlung.SetColumnSpan(this.pnlPaymentMethods, 2);
            this.tlpZahlung.SetColumnSpan(this.cylatroLabel24, 2);
            this.tlpZahlung.SetColumnSpan(this.tbPaymentInstructions, 2);
            this.tlpZahlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZahlung.Location = new System.Drawing.Point(3, 18);
            this.tlpZahlung.Margin = new System.Windows.Forms.Padding(0);
            this.tlpZahlung.Name = "tlpZahlung";
            this.tlpZahlung.RowCount = 6;
            this.tlpZahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpZahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpZahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpZahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpZahlung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpZahlung.TabIndex = 0;
            // 
            // tbPaymentInstructions
            // 
            this.tbPaymentInstructions.AcceptsReturn = true;
            this.tbPaymentInstructions.MaxLength = 500;
            this.tbPaymentInstructions.Multiline = true;
            this.tbPaymentInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPaymentInstructions.Margin = new System.Windows.Forms.Padding(0);
            this.tbPaymentInstructions.Name = "tbPaymentInstructions";
            this.tbPaymentInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbPaymentInstructions.TabIndex = 7;
            this.tbPaymentInstructions.WordWrap = false;
            // 
            // cylatroLabel24
            // 
            this.cylatroLabel24.AutoSize = true;
            this.cylatroLabel24.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel24.BorderWidth = 0;
            this.cylatroLabel24.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel24.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel24.Name = "cylatroLabel24";
            this.cylatroLabel24.OrangeBox = false;
            this.cylatroLabel24.Size = new System.Drawing.Size(95, 13);
            this.cylatroLabel24.TabIndex = 6;
            this.cylatroLabel24.Text = "Zahlungshinweise:";
            this.cylatroLabel24.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblRahmenbedingungZahlung
            // 
            this.lblRahmenbedingungZahlung.AutoSize = true;
            this.lblRahmenbedingungZahlung.Name = "lblRahmenbedingungZahlung";
            this.lblRahmenbedingungZahlung.Size = new System.Drawing.Size(157, 13);
            this.lblRahmenbedingungZahlung.TabIndex = 0;
            this.lblRahmenbedingungZahlung.Text = "Rahmenbedingung für Zahlung:";
            // 
            // cbSofortigeBezahlung
            // 
            this.cbSofortigeBezahlung.AutoSize = true;
            this.cbSofortigeBezahlung.Name = "cbSofortigeBezahlung";
            this.cbSofortigeBezahlung.Size = new System.Drawing.Size(181, 17);
            this.cbSofortigeBezahlung.TabIndex = 2;
            this.cbSofortigeBezahlung.Text = "So&fortige Bezahlung (nur PayPal)";
            this.cbSofortigeBezahlung.UseVisualStyleBackColor = true;
            this.cbSofortigeBezahlung.CheckedChanged += new System.EventHandler(this.cbSofortigeBezahlung_CheckedChanged);
            // 
            // pnlPaymentMethods
            // 
            this.pnlPaymentMethods.AutoScroll = true;
            this.pnlPaymentMethods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPaymentMethods.Controls.Add(this.tlpPaymentMethods);
            this.pnlPaymentMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPaymentMethods.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPaymentMethods.Name = "pnlPaymentMethods";
            this.pnlPaymentMethods.TabIndex = 3;
            // 
            // tlpPaymentMethods
            // 
            this.tlpPaymentMethods.AutoScroll = true;
            this.tlpPaymentMethods.ColumnCount = 1;
            this.tlpPaymentMethods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPaymentMethods.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPaymentMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPaymentMethods.Location = new System.Drawing.Point(0, 0);
            this.tlpPaymentMethods.Name = "tlpPaymentMethods";
            this.tlpPaymentMethods.RowCount = 1;
            this.tlpPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPaymentMethods.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPaymentMethods.Size = new System.Drawing.Size(444, 186);
            this.tlpPaymentMethods.TabIndex = 0;
            // 
            // tbPayPalEmail
            // 
            this.tbPayPalEmail.BackColor = System.Drawing.Color.White;
            this.tbPayPalEmail.CountDecimalPlaces = 0;
            this.tbPayPalEmail.ExecuteSQLOnEmptyEnter = false;
            this.tbPayPalEmail.Filter = null;
            this.tbPayPalEmail.ForeColor = System.Drawing.Color.Black;
            this.tbPayPalEmail.initialValue = null;
            this.tbPayPalEmail.cylatroListViewEx = null;
            this.tbPayPalEmail.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbPayPalEmail.Name = "tbPayPalEmail";
            this.tbPayPalEmail.Numeric = false;
            this.tbPayPalEmail.OnlyThrowBeforeClicked = false;
            this.tbPayPalEmail.Required = false;
            this.tbPayPalEmail.Size = new System.Drawing.Size(369, 20);
            this.tbPayPalEmail.TabIndex = 5;
            this.tbPayPalEmail.UseClearBox = false;
            this.tbPayPalEmail.ValidateOnBlur = false;
            this.tbPayPalEmail.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // cmbRahmenbedingungZahlung
            // 
            this.cmbRahmenbedingungZahlung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRahmenbedingungZahlung.FormattingEnabled = true;
            this.cmbRahmenbedingungZahlung.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbRahmenbedingungZahlung.Name = "cmbRahmenbedingungZahlung";
            this.cmbRahmenbedingungZahlung.Size = new System.Drawing.Size(282, 21);
            this.cmbRahmenbedingungZahlung.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "PayPal-Email:";
            // 
            // gbVersand
            // 
            this.gbVersand.Controls.Add(this.tlpVersand);
            this.gbVersand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVersand.Name = "gbVersand";
            this.gbVersand.OverlayBackColor = System.Drawing.Color.Black;
            this.gbVersand.OverlayOpacity = 50;
            this.gbVersand.OverlayVisible = false;
            this.gbVersand.TabIndex = 0;
            this.gbVersand.TabStop = false;
            this.gbVersand.Text = "Versand";
            // 
            // tlpVersand
            // 
            this.tlpVersand.ColumnCount = 4;
            this.tlpVersand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVersand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpVersand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpVersand.Controls.Add(this.lblRahmenbedingungVersand, 0, 0);
            this.tlpVersand.Controls.Add(this.cmbRahmenbedingungVersand, 1, 0);
            this.tlpVersand.Controls.Add(this.lblVersandWaehrungInland, 2, 1);
            this.tlpVersand.Controls.Add(this.cylatroLabel2, 3, 1);
            this.tlpVersand.Controls.Add(this.cmbShippingServiceHome1, 0, 2);
            this.tlpVersand.Controls.Add(this.tbShippingCostHome1, 2, 2);
            this.tlpVersand.Controls.Add(this.tbShippingCostAdditionalHome1, 3, 2);
            this.tlpVersand.Controls.Add(this.cmbShippingServiceHome2, 0, 3);
            this.tlpVersand.Controls.Add(this.tbShippingCostHome2, 2, 3);
            this.tlpVersand.Controls.Add(this.tbShippingCostAdditionalHome2, 3, 3);
            this.tlpVersand.Controls.Add(this.cmbShippingServiceHome3, 0, 4);
            this.tlpVersand.Controls.Add(this.tbShippingCostHome3, 2, 4);
            this.tlpVersand.Controls.Add(this.tbShippingCostAdditionalHome3, 3, 4);
            this.tlpVersand.Controls.Add(this.cbUseHomeShippingCostTable, 0, 5);
            this.tlpVersand.Controls.Add(this.cbDiscountProfileHome, 0, 6);
            this.tlpVersand.Controls.Add(this.lblDiscountProfileHome, 0, 7);
            this.tlpVersand.Controls.Add(this.cmbDiscountProfileHome, 1, 7);
            this.tlpVersand.Controls.Add(this.lblVersandWaehrungInternational, 2, 8);
            this.tlpVersand.Controls.Add(this.cylatroLabel9, 3, 8);
            this.tlpVersand.Controls.Add(this.cmbShippingServiceInternational1, 0, 9);
            this.tlpVersand.Controls.Add(this.tbShippingCostInternational1, 2, 9);
            this.tlpVersand.Controls.Add(this.tbShippingCostAdditionalInternational1, 3, 9);
            this.tlpVersand.Controls.Add(this.cylatroLabel11, 0, 10);
            this.tlpVersand.Controls.Add(this.lvShipToLocationInternational1, 1, 10);
            this.tlpVersand.Controls.Add(this.cmbShippingServiceInternational2, 0, 11);
            this.tlpVersand.Controls.Add(this.tbShippingCostInternational2, 2, 11);
            this.tlpVersand.Controls.Add(this.tbShippingCostAdditionalInternational2, 3, 11);
            this.tlpVersand.Controls.Add(this.cylatroLabel18, 0, 12);
            this.tlpVersand.Controls.Add(this.lvShipToLocationInternational2, 1, 12);
            this.tlpVersand.Controls.Add(this.cmbShippingServiceInternational3, 0, 13);
            this.tlpVersand.Controls.Add(this.tbShippingCostInternational3, 2, 13);
            this.tlpVersand.Controls.Add(this.tbShippingCostAdditionalInternational3, 3, 13);
            this.tlpVersand.Controls.Add(this.cylatroLabel19, 0, 14);
            this.tlpVersand.Controls.Add(this.lvShipToLocationInternational3, 1, 14);
            this.tlpVersand.Controls.Add(this.cbUseInternationalShippingCostTable, 0, 15);
            this.tlpVersand.Controls.Add(this.cbDiscountProfileInternational, 0, 16);
            this.tlpVersand.Controls.Add(this.lblDiscountProfileInternational, 0, 17);
            this.tlpVersand.Controls.Add(this.cmbDiscountProfileInternational, 1, 17);
            this.tlpVersand.Controls.Add(this.cylatroLabel23, 0, 18);
            this.tlpVersand.Controls.Add(this.cmbDispatchTimeMax, 1, 18);
            this.tlpVersand.Controls.Add(this.label8, 2, 18);
            this.tlpVersand.Controls.Add(this.cbGetItFast, 0, 19);
            this.tlpVersand.SetColumnSpan(this.cmbRahmenbedingungVersand, 3);
            this.tlpVersand.SetColumnSpan(this.cmbShippingServiceHome1, 2);
            this.tlpVersand.SetColumnSpan(this.cmbShippingServiceHome2, 2);
            this.tlpVersand.SetColumnSpan(this.cmbShippingServiceHome3, 2);
            this.tlpVersand.SetColumnSpan(this.cbUseHomeShippingCostTable, 4);
            this.tlpVersand.SetColumnSpan(this.cbDiscountProfileHome, 4);
            this.tlpVersand.SetColumnSpan(this.cmbDiscountProfileHome, 3);
            this.tlpVersand.SetColumnSpan(this.cmbShippingServiceInternational1, 2);
            this.tlpVersand.SetColumnSpan(this.lvShipToLocationInternational1, 3);
            this.tlpVersand.SetColumnSpan(this.cmbShippingServiceInternational2, 2);
            this.tlpVersand.SetColumnSpan(this.lvShipToLocationInternational2, 3);
            this.tlpVersand.SetColumnSpan(this.cmbShippingServiceInternational3, 2);
            this.tlpVersand.SetColumnSpan(this.lvShipToLocationInternational3, 3);
            this.tlpVersand.SetColumnSpan(this.cbUseInternationalShippingCostTable, 4);
            this.tlpVersand.SetColumnSpan(this.cbDiscountProfileInternational, 4);
            this.tlpVersand.SetColumnSpan(this.cmbDiscountProfileInternational, 3);
            this.tlpVersand.SetColumnSpan(this.label8, 2);
            this.tlpVersand.SetColumnSpan(this.cbGetItFast, 4);
            this.tlpVersand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVersand.Location = new System.Drawing.Point(3, 18);
            this.tlpVersand.Margin = new System.Windows.Forms.Padding(0);
            this.tlpVersand.Name = "tlpVersand";
            this.tlpVersand.RowCount = 20;
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpVersand.TabIndex = 0;
            // 
            // lblRahmenbedingungVersand
            // 
            this.lblRahmenbedingungVersand.AutoSize = true;
            this.lblRahmenbedingungVersand.Name = "lblRahmenbedingungVersand";
            this.lblRahmenbedingungVersand.Size = new System.Drawing.Size(157, 13);
            this.lblRahmenbedingungVersand.TabIndex = 0;
            this.lblRahmenbedingungVersand.Text = "Rahmenbedingung für Versand:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "Tage";
            // 
            // cmbRahmenbedingungVersand
            // 
            this.cmbRahmenbedingungVersand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRahmenbedingungVersand.FormattingEnabled = true;
            this.cmbRahmenbedingungVersand.Name = "cmbRahmenbedingungVersand";
            this.cmbRahmenbedingungVersand.Size = new System.Drawing.Size(247, 21);
            this.cmbRahmenbedingungVersand.TabIndex = 1;
            // 
            // cbGetItFast
            // 
            this.cbGetItFast.AutoSize = true;
            this.cbGetItFast.Name = "cbGetItFast";
            this.cbGetItFast.Size = new System.Drawing.Size(231, 17);
            this.cbGetItFast.TabIndex = 42;
            this.cbGetItFast.Text = "Schne&llversand (benötigt Express-Versand!)";
            this.cbGetItFast.UseVisualStyleBackColor = true;
            // 
            // cbUseInternationalShippingCostTable
            // 
            this.cbUseInternationalShippingCostTable.AutoSize = true;
            this.cbUseInternationalShippingCostTable.Name = "cbUseInternationalShippingCostTable";
            this.cbUseInternationalShippingCostTable.Size = new System.Drawing.Size(230, 17);
            this.cbUseInternationalShippingCostTable.TabIndex = 35;
            this.cbUseInternationalShippingCostTable.Text = "Internationale Versandkostentabelle &nutzen";
            this.cbUseInternationalShippingCostTable.UseVisualStyleBackColor = true;
            // 
            // cmbDispatchTimeMax
            // 
            this.cmbDispatchTimeMax.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDispatchTimeMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDispatchTimeMax.FormattingEnabled = true;
            this.cmbDispatchTimeMax.ItemHeight = 17;
            this.cmbDispatchTimeMax.ListViewEx = null;
            this.cmbDispatchTimeMax.Name = "cmbDispatchTimeMax";
            this.cmbDispatchTimeMax.ReloadActivated = false;
            this.cmbDispatchTimeMax.Size = new System.Drawing.Size(42, 23);
            this.cmbDispatchTimeMax.TabIndex = 40;
            // 
            // lvShipToLocationInternational1
            // 
            this.lvShipToLocationInternational1.AllowColumnReorder = true;
            this.lvShipToLocationInternational1.AutoEvents = true;
            this.lvShipToLocationInternational1.AutoResizeLastColumn = false;
            this.lvShipToLocationInternational1.DataCountSummary = "";
            this.lvShipToLocationInternational1.DontMoveEditControl = false;
            this.lvShipToLocationInternational1.DontUseNotEditableRows = false;
            this.lvShipToLocationInternational1.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvShipToLocationInternational1.FilterVerunden = true;
            this.lvShipToLocationInternational1.FullRowSelect = true;
            this.lvShipToLocationInternational1.GridLines = true;
            this.lvShipToLocationInternational1.HeaderImageWidth = 16;
            this.lvShipToLocationInternational1.HelpButton = null;
            this.lvShipToLocationInternational1.HelpURL = "http://help.example/wiki/Kategorie:eBay";
            this.lvShipToLocationInternational1.HelpURLMulti = null;
            this.lvShipToLocationInternational1.HideSelection = false;
            this.lvShipToLocationInternational1.InitalCheckedStatus = true;
            this.lvShipToLocationInternational1.ItemHeight = 16;
            this.lvShipToLocationInternational1.CYLATROCheckBoxes = true;
            this.lvShipToLocationInternational1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvShipToLocationInternational1.cylatroObjectType = null;
            this.lvShipToLocationInternational1.ListViewID = 0;
            this.lvShipToLocationInternational1.Margin = new System.Windows.Forms.Padding(0);
            this.lvShipToLocationInternational1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvShipToLocationInternational1.Name = "lvShipToLocationInternational1";
            this.lvShipToLocationInternational1.RefreshAllowed = true;
            this.lvShipToLocationInternational1.SaveButton = null;
            this.lvShipToLocationInternational1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.cylatroSettingsColumn_none;
            this.lvShipToLocationInternational1.ShowEditToolTip = false;
            this.lvShipToLocationInternational1.ShowEditToolTipDuration = 2000;
            this.lvShipToLocationInternational1.SQLFrame = null;
            this.lvShipToLocationInternational1.SummaryControl = null;
            this.lvShipToLocationInternational1.TabIndex = 24;
            this.lvShipToLocationInternational1.ToggleWhiteAndGray = false;
            this.lvShipToLocationInternational1.TopConstraintForSqlMode = 0;
            this.lvShipToLocationInternational1.UseCompatibleStateImageBehavior = false;
            this.lvShipToLocationInternational1.View = System.Windows.Forms.View.Details;
            this.lvShipToLocationInternational1.VirtualMode = true;
            this.lvShipToLocationInternational1.VisibleRows = 60;
            // 
            // cylatroLabel23
            // 
            this.cylatroLabel23.AutoSize = true;
            this.cylatroLabel23.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel23.BorderWidth = 0;
            this.cylatroLabel23.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel23.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel23.Name = "cylatroLabel23";
            this.cylatroLabel23.OrangeBox = false;
            this.cylatroLabel23.Size = new System.Drawing.Size(88, 13);
            this.cylatroLabel23.TabIndex = 39;
            this.cylatroLabel23.Text = "Bearbeitungszeit:";
            this.cylatroLabel23.ToColor = System.Drawing.Color.Transparent;
            // 
            // lvShipToLocationInternational3
            // 
            this.lvShipToLocationInternational3.AllowColumnReorder = true;
            this.lvShipToLocationInternational3.AutoEvents = true;
            this.lvShipToLocationInternational3.AutoResizeLastColumn = false;
            this.lvShipToLocationInternational3.DataCountSummary = "";
            this.lvShipToLocationInternational3.DontMoveEditControl = false;
            this.lvShipToLocationInternational3.DontUseNotEditableRows = false;
            this.lvShipToLocationInternational3.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvShipToLocationInternational3.FilterVerunden = true;
            this.lvShipToLocationInternational3.FullRowSelect = true;
            this.lvShipToLocationInternational3.GridLines = true;
            this.lvShipToLocationInternational3.HeaderImageWidth = 16;
            this.lvShipToLocationInternational3.HelpButton = null;
            this.lvShipToLocationInternational3.HelpURL = "http://help.example/wiki/Kategorie:eBay";
            this.lvShipToLocationInternational3.HelpURLMulti = null;
            this.lvShipToLocationInternational3.HideSelection = false;
            this.lvShipToLocationInternational3.InitalCheckedStatus = true;
            this.lvShipToLocationInternational3.ItemHeight = 16;
            this.lvShipToLocationInternational3.CYLATROCheckBoxes = true;
            this.lvShipToLocationInternational3.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvShipToLocationInternational3.cylatroObjectType = null;
            this.lvShipToLocationInternational3.ListViewID = 0;
            this.lvShipToLocationInternational3.Margin = new System.Windows.Forms.Padding(0);
            this.lvShipToLocationInternational3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvShipToLocationInternational3.Name = "lvShipToLocationInternational3";
            this.lvShipToLocationInternational3.RefreshAllowed = true;
            this.lvShipToLocationInternational3.SaveButton = null;
            this.lvShipToLocationInternational3.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.cylatroSettingsColumn_none;
            this.lvShipToLocationInternational3.ShowEditToolTip = false;
            this.lvShipToLocationInternational3.ShowEditToolTipDuration = 2000;
            this.lvShipToLocationInternational3.SQLFrame = null;
            this.lvShipToLocationInternational3.SummaryControl = null;
            this.lvShipToLocationInternational3.TabIndex = 34;
            this.lvShipToLocationInternational3.ToggleWhiteAndGray = false;
            this.lvShipToLocationInternational3.TopConstraintForSqlMode = 0;
            this.lvShipToLocationInternational3.UseCompatibleStateImageBehavior = false;
            this.lvShipToLocationInternational3.View = System.Windows.Forms.View.Details;
            this.lvShipToLocationInternational3.VirtualMode = true;
            this.lvShipToLocationInternational3.VisibleRows = 60;
            // 
            // lvShipToLocationInternational2
            // 
            this.lvShipToLocationInternational2.AllowColumnReorder = true;
            this.lvShipToLocationInternational2.AutoEvents = true;
            this.lvShipToLocationInternational2.AutoResizeLastColumn = false;
            this.lvShipToLocationInternational2.DataCountSummary = "";
            this.lvShipToLocationInternational2.DontMoveEditControl = false;
            this.lvShipToLocationInternational2.DontUseNotEditableRows = false;
            this.lvShipToLocationInternational2.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvShipToLocationInternational2.FilterVerunden = true;
            this.lvShipToLocationInternational2.FullRowSelect = true;
            this.lvShipToLocationInternational2.GridLines = true;
            this.lvShipToLocationInternational2.HeaderImageWidth = 16;
            this.lvShipToLocationInternational2.HelpButton = null;
            this.lvShipToLocationInternational2.HelpURL = "http://help.example/wiki/Kategorie:eBay";
            this.lvShipToLocationInternational2.HelpURLMulti = null;
            this.lvShipToLocationInternational2.HideSelection = false;
            this.lvShipToLocationInternational2.InitalCheckedStatus = true;
            this.lvShipToLocationInternational2.ItemHeight = 16;
            this.lvShipToLocationInternational2.CYLATROCheckBoxes = true;
            this.lvShipToLocationInternational2.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvShipToLocationInternational2.cylatroObjectType = null;
            this.lvShipToLocationInternational2.ListViewID = 0;
            this.lvShipToLocationInternational2.Margin = new System.Windows.Forms.Padding(0);
            this.lvShipToLocationInternational2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvShipToLocationInternational2.Name = "lvShipToLocationInternational2";
            this.lvShipToLocationInternational2.RefreshAllowed = true;
            this.lvShipToLocationInternational2.SaveButton = null;
            this.lvShipToLocationInternational2.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.cylatroSettingsColumn_none;
            this.lvShipToLocationInternational2.ShowEditToolTip = false;
            this.lvShipToLocationInternational2.ShowEditToolTipDuration = 2000;
            this.lvShipToLocationInternational2.SQLFrame = null;
            this.lvShipToLocationInternational2.SummaryControl = null;
            this.lvShipToLocationInternational2.TabIndex = 29;
            this.lvShipToLocationInternational2.ToggleWhiteAndGray = false;
            this.lvShipToLocationInternational2.TopConstraintForSqlMode = 0;
            this.lvShipToLocationInternational2.UseCompatibleStateImageBehavior = false;
            this.lvShipToLocationInternational2.View = System.Windows.Forms.View.Details;
            this.lvShipToLocationInternational2.VirtualMode = true;
            this.lvShipToLocationInternational2.VisibleRows = 60;
            // 
            // cmbShippingServiceInternational1
            // 
            this.cmbShippingServiceInternational1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShippingServiceInternational1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShippingServiceInternational1.FormattingEnabled = true;
            this.cmbShippingServiceInternational1.ItemHeight = 17;
            this.cmbShippingServiceInternational1.ListViewEx = null;
            this.cmbShippingServiceInternational1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbShippingServiceInternational1.Name = "cmbShippingServiceInternational1";
            this.cmbShippingServiceInternational1.ReloadActivated = false;
            this.cmbShippingServiceInternational1.Size = new System.Drawing.Size(291, 23);
            this.cmbShippingServiceInternational1.TabIndex = 20;
            // 
            // cmbDiscountProfileInternational
            // 
            this.cmbDiscountProfileInternational.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDiscountProfileInternational.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiscountProfileInternational.FormattingEnabled = true;
            this.cmbDiscountProfileInternational.ItemHeight = 17;
            this.cmbDiscountProfileInternational.ListViewEx = null;
            this.cmbDiscountProfileInternational.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbDiscountProfileInternational.Name = "cmbDiscountProfileInternational";
            this.cmbDiscountProfileInternational.ReloadActivated = false;
            this.cmbDiscountProfileInternational.Size = new System.Drawing.Size(231, 23);
            this.cmbDiscountProfileInternational.TabIndex = 38;
            // 
            // tbShippingCostAdditionalInternational2
            // 
            this.tbShippingCostAdditionalInternational2.BackColor = System.Drawing.Color.White;
            this.tbShippingCostAdditionalInternational2.CountDecimalPlaces = 0;
            this.tbShippingCostAdditionalInternational2.ExecuteSQLOnEmptyEnter = false;
            this.tbShippingCostAdditionalInternational2.Filter = null;
            this.tbShippingCostAdditionalInternational2.ForeColor = System.Drawing.Color.Black;
            this.tbShippingCostAdditionalInternational2.initialValue = null;
            this.tbShippingCostAdditionalInternational2.cylatroListViewEx = null;
            this.tbShippingCostAdditionalInternational2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbShippingCostAdditionalInternational2.Name = "tbShippingCostAdditionalInternational2";
            this.tbShippingCostAdditionalInternational2.Numeric = false;
            this.tbShippingCostAdditionalInternational2.OnlyThrowBeforeClicked = false;
            this.tbShippingCostAdditionalInternational2.Required = false;
            this.tbShippingCostAdditionalInternational2.Size = new System.Drawing.Size(44, 20);
            this.tbShippingCostAdditionalInternational2.TabIndex = 27;
            this.tbShippingCostAdditionalInternational2.UseClearBox = false;
            this.tbShippingCostAdditionalInternational2.ValidateOnBlur = false;
            this.tbShippingCostAdditionalInternational2.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // lblDiscountProfileInternational
            // 
            this.lblDiscountProfileInternational.AutoSize = true;
            this.lblDiscountProfileInternational.BorderColor = System.Drawing.Color.Transparent;
            this.lblDiscountProfileInternational.BorderWidth = 0;
            this.lblDiscountProfileInternational.ForeColor = System.Drawing.Color.Black;
            this.lblDiscountProfileInternational.FromColor = System.Drawing.Color.Transparent;
            this.lblDiscountProfileInternational.Name = "lblDiscountProfileInternational";
            this.lblDiscountProfileInternational.OrangeBox = false;
            this.lblDiscountProfileInternational.Size = new System.Drawing.Size(173, 13);
            this.lblDiscountProfileInternational.TabIndex = 37;
            this.lblDiscountProfileInternational.Text = "Versandregel nutzen (international):";
            this.lblDiscountProfileInternational.ToColor = System.Drawing.Color.Transparent;
            // 
            // cbDiscountProfileInternational
            // 
            this.cbDiscountProfileInternational.AutoSize = true;
            this.cbDiscountProfileInternational.Name = "cbDiscountProfileInternational";
            this.cbDiscountProfileInternational.Size = new System.Drawing.Size(352, 17);
            this.cbDiscountProfileInternational.TabIndex = 36;
            this.cbDiscountProfileInternational.Text = "Meine &Regel für Versand zum Sonderpreis übernehmen (international)";
            this.cbDiscountProfileInternational.UseVisualStyleBackColor = true;
            // 
            // tbShippingCostAdditionalInternational1
            // 
            this.tbShippingCostAdditionalInternational1.BackColor = System.Drawing.Color.White;
            this.tbShippingCostAdditionalInternational1.CountDecimalPlaces = 0;
            this.tbShippingCostAdditionalInternational1.ExecuteSQLOnEmptyEnter = false;
            this.tbShippingCostAdditionalInternational1.Filter = null;
            this.tbShippingCostAdditionalInternational1.ForeColor = System.Drawing.Color.Black;
            this.tbShippingCostAdditionalInternational1.initialValue = null;
            this.tbShippingCostAdditionalInternational1.cylatroListViewEx = null;
            this.tbShippingCostAdditionalInternational1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbShippingCostAdditionalInternational1.Name = "tbShippingCostAdditionalInternational1";
            this.tbShippingCostAdditionalInternational1.Numeric = false;
            this.tbShippingCostAdditionalInternational1.OnlyThrowBeforeClicked = false;
            this.tbShippingCostAdditionalInternational1.Required = false;
            this.tbShippingCostAdditionalInternational1.Size = new System.Drawing.Size(44, 20);
            this.tbShippingCostAdditionalInternational1.TabIndex = 22;
            this.tbShippingCostAdditionalInternational1.UseClearBox = false;
            this.tbShippingCostAdditionalInternational1.ValidateOnBlur = false;
            this.tbShippingCostAdditionalInternational1.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // tbShippingCostAdditionalInternational3
            // 
            this.tbShippingCostAdditionalInternational3.BackColor = System.Drawing.Color.White;
            this.tbShippingCostAdditionalInternational3.CountDecimalPlaces = 0;
            this.tbShippingCostAdditionalInternational3.ExecuteSQLOnEmptyEnter = false;
            this.tbShippingCostAdditionalInternational3.Filter = null;
            this.tbShippingCostAdditionalInternational3.ForeColor = System.Drawing.Color.Black;
            this.tbShippingCostAdditionalInternational3.initialValue = null;
            this.tbShippingCostAdditionalInternational3.cylatroListViewEx = null;
            this.tbShippingCostAdditionalInternational3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbShippingCostAdditionalInternational3.Name = "tbShippingCostAdditionalInternational3";
            this.tbShippingCostAdditionalInternational3.Numeric = false;
            this.tbShippingCostAdditionalInternational3.OnlyThrowBeforeClicked = false;
            this.tbShippingCostAdditionalInternational3.Required = false;
            this.tbShippingCostAdditionalInternational3.Size = new System.Drawing.Size(44, 20);
            this.tbShippingCostAdditionalInternational3.TabIndex = 32;
            this.tbShippingCostAdditionalInternational3.UseClearBox = false;
            this.tbShippingCostAdditionalInternational3.ValidateOnBlur = false;
            this.tbShippingCostAdditionalInternational3.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // cylatroLabel9
            // 
            this.cylatroLabel9.AutoSize = true;
            this.cylatroLabel9.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel9.BorderWidth = 0;
            this.cylatroLabel9.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel9.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel9.Name = "cylatroLabel9";
            this.cylatroLabel9.OrangeBox = false;
            this.cylatroLabel9.Size = new System.Drawing.Size(66, 13);
            this.cylatroLabel9.TabIndex = 19;
            this.cylatroLabel9.Text = "weiterer Art.:";
            this.cylatroLabel9.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbShippingCostInternational3
            // 
            this.tbShippingCostInternational3.BackColor = System.Drawing.Color.White;
            this.tbShippingCostInternational3.CountDecimalPlaces = 0;
            this.tbShippingCostInternational3.ExecuteSQLOnEmptyEnter = false;
            this.tbShippingCostInternational3.Filter = null;
            this.tbShippingCostInternational3.ForeColor = System.Drawing.Color.Black;
            this.tbShippingCostInternational3.initialValue = null;
            this.tbShippingCostInternational3.cylatroListViewEx = null;
            this.tbShippingCostInternational3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbShippingCostInternational3.Name = "tbShippingCostInternational3";
            this.tbShippingCostInternational3.Numeric = false;
            this.tbShippingCostInternational3.OnlyThrowBeforeClicked = false;
            this.tbShippingCostInternational3.Required = false;
            this.tbShippingCostInternational3.Size = new System.Drawing.Size(44, 20);
            this.tbShippingCostInternational3.TabIndex = 31;
            this.tbShippingCostInternational3.UseClearBox = false;
            this.tbShippingCostInternational3.ValidateOnBlur = false;
            this.tbShippingCostInternational3.Validation = privaNix.ValidationType.CylatroValidationType_NoValidationAtAll;
            // 
            // tbShippingCostInternational2
            // 
            this.tbShippingCostInternational2.BackColor = System.Drawing.Color.White;
            this.tbShippingCostInternational2.CountDecimalPlaces = 0;
            this.tbShippingCostInternational2.ExecuteSQLOnEmptyEnter = false;
            this.tbShippingCostInternational2.Filter = null;
            this.tbShippingCostInternational2.ForeColor = System.Drawing.Color.Black;
            this.tbShippingCostInternational2.initialValue = null;
            this.tbShippingCostInternational2.cylatroListViewEx = null;
            this.tbShippingCostInternational2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbShippingCostInternational2.Name = "tbShippingCostInternational2";
            this.tbShippingCostInternational2.Numeric = false;
            this.tbShippingCostInternational2.OnlyThrowBeforeClicked = false;
            this.tbShippingCostInternational2.Required = false;
        }
    }
}
