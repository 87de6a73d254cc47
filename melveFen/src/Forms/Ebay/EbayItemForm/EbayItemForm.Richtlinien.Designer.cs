namespace melveFen.Forms.Ebay.EbayItemForm
{
    public partial class EbayItemForm : talteNor.cylatroForm.cylatroForm, CYLATRO.Wawi.Contracts.ILocalizable
    {


        private void InitializeComponentPart6()
        {
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(8, 9);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 25;
            pictureBox3.TabStop = false;
            // 
            // cbNegotiationGlobalSettingsOverride
            // 
            cbNegotiationGlobalSettingsOverride.AutoSize = true;
            cbNegotiationGlobalSettingsOverride.Dock = System.Windows.Forms.DockStyle.Fill;
            cbNegotiationGlobalSettingsOverride.Location = new System.Drawing.Point(149, 15);
            cbNegotiationGlobalSettingsOverride.Margin = new System.Windows.Forms.Padding(2);
            cbNegotiationGlobalSettingsOverride.Name = "cbNegotiationGlobalSettingsOverride";
            cbNegotiationGlobalSettingsOverride.Size = new System.Drawing.Size(15, 26);
            cbNegotiationGlobalSettingsOverride.TabIndex = 27;
            cbNegotiationGlobalSettingsOverride.UseVisualStyleBackColor = true;
            // 
            // tpRichtlinien
            // 
            tpRichtlinien.Controls.Add(this.ebayRichtlinienControl1);
            tpRichtlinien.Location = new System.Drawing.Point(4, 22);
            tpRichtlinien.Name = "tpRichtlinien";
            tpRichtlinien.Size = new System.Drawing.Size(906, 574);
            tpRichtlinien.TabIndex = 11;
            tpRichtlinien.Text = "Richtlinien";
            tpRichtlinien.UseVisualStyleBackColor = true;
            // 
            // ebayRichtlinienControl1
            // 
            this.ebayRichtlinienControl1.AutoSize = true;
            this.ebayRichtlinienControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ebayRichtlinienControl1.Location = new System.Drawing.Point(0, 0);
            this.ebayRichtlinienControl1.MinimumSize = new System.Drawing.Size(600, 400);
            this.ebayRichtlinienControl1.Name = "ebayRichtlinienControl1";
            this.ebayRichtlinienControl1.Size = new System.Drawing.Size(906, 574);
            this.ebayRichtlinienControl1.TabIndex = 0;
            // 
            // dh
            // 
            dh.BackColor = System.Drawing.Color.White;
            dh.Description = string.Empty;
            dh.Dock = System.Windows.Forms.DockStyle.Top;
            dh.HelpText = "Dokumentation";
            dh.HelpUrl = "www.helpdocs.example";
            dh.Location = new System.Drawing.Point(0, 0);
            dh.Margin = new System.Windows.Forms.Padding(0);
            dh.Name = "dh";
            dh.Size = new System.Drawing.Size(914, 50);
            dh.TabIndex = 1;
            dh.TabStop = false;
            // 
            // dialogFooterFlowLayoutPanel
            // 
            dialogFooterFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            dialogFooterFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            dialogFooterFlowLayoutPanel.Location = new System.Drawing.Point(3, 6);
            dialogFooterFlowLayoutPanel.Name = "dialogFooterFlowLayoutPanel";
            dialogFooterFlowLayoutPanel.Size = new System.Drawing.Size(908, 30);
            dialogFooterFlowLayoutPanel.TabIndex = 0;
            // 
            // dialogFooterTableLayoutPanel
            // 
            dialogFooterTableLayoutPanel.ColumnCount = 1;
            dialogFooterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            dialogFooterTableLayoutPanel.Controls.Add(dialogFooterFlowLayoutPanel, 0, 1);
            dialogFooterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            dialogFooterTableLayoutPanel.Location = new System.Drawing.Point(0, 707);
            dialogFooterTableLayoutPanel.Name = "dialogFooterTableLayoutPanel";
            dialogFooterTableLayoutPanel.RowCount = 2;
            dialogFooterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            dialogFooterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            dialogFooterTableLayoutPanel.Size = new System.Drawing.Size(1059, 39);
            dialogFooterTableLayoutPanel.TabIndex = 2;
            // 
            // Panel
            // 
            Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel.Location = new System.Drawing.Point(155, 0);
            Panel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Panel.Name = "Panel";
            Panel.Size = new System.Drawing.Size(136, 26);
            Panel.TabIndex = 1;
            // 
            // EbayItemForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1059, 746);
            Controls.Add(dialogFooterTableLayoutPanel);
            Controls.Add(tc);
            Controls.Add(dh);
            MaximizeBox = true;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(1075, 785);
            Name = "EbayItemForm";
            Text = "eBay-Vorlage";
            tc.ResumeLayout(false);
            tpListing.ResumeLayout(false);
            tpListing.PerformLayout();
            tlpListing.ResumeLayout(false);
            tlpListing.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)imgTitelInfo).EndInit();
            cmsGrundpreis.ResumeLayout(false);
            gbAutomatischEinstellen.ResumeLayout(false);
            gbAutomatischEinstellen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSchwelleAutomatischEinstellen).EndInit();
            gbAngebotsdauer.ResumeLayout(false);
            gbAngebotsdauer.PerformLayout();
            gbAngebotstyp.ResumeLayout(false);
            gbAngebotstyp.PerformLayout();
            gbPreise.ResumeLayout(false);
            gbPreise.PerformLayout();
            gbArtikelstandort.ResumeLayout(false);
            gbArtikelstandort.PerformLayout();
            gbMengen.ResumeLayout(false);
            gbMengeAutomatischAuffuellen.ResumeLayout(false);
            tlpMengeAutomatischAuffuellen.ResumeLayout(false);
            tlpMengeAutomatischAuffuellen.PerformLayout();
            tlpMengen.ResumeLayout(false);
            tlpMengen.PerformLayout();
            gbAuktionsstart.ResumeLayout(false);
            gbAuktionsstart.PerformLayout();
            gbPreisVorschlagen.ResumeLayout(false);
            gbPreisVorschlagen.PerformLayout();
            tpShopCategory.ResumeLayout(false);
            tpShopCategory.PerformLayout();
            tlpShopCategory.ResumeLayout(false);
            tlpShopCategory.PerformLayout();
            tpShippingPayment.ResumeLayout(false);
            tpShippingPayment.PerformLayout();
            tlpShippingPayment.ResumeLayout(false);
            tlpShippingPayment.PerformLayout();
            tlpZahlung.ResumeLayout(false);
            tlpZahlung.PerformLayout();
            gbZahlung.ResumeLayout(false);
            gbZahlung.PerformLayout();
            pnlPaymentMethods.ResumeLayout(false);
            tlpVersand.ResumeLayout(false);
            tlpVersand.PerformLayout();
            gbVersand.ResumeLayout(false);
            gbVersand.PerformLayout();
            tpDesignTemplate.ResumeLayout(false);
            tpDesignTemplate.PerformLayout();
            tlpDesignTemplate.ResumeLayout(false);
            tlpDesignTemplate.PerformLayout();
            groupBox13.ResumeLayout(false);
            tpTexts.ResumeLayout(false);
            tpTexts.PerformLayout();
            tlpTexts.ResumeLayout(false);
            tlpTexts.PerformLayout();
            tpImages.ResumeLayout(false);
            tpImages.PerformLayout();
            tlpImages.ResumeLayout(false);
            tlpImages.PerformLayout();
            flpImageGallery.ResumeLayout(false);
            flpImageGallery.PerformLayout();
            groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox12).EndInit();
            groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox08).EndInit();
            groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox11).EndInit();
            groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox10).EndInit();
            groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox07).EndInit();
            groupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox09).EndInit();
            groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox06).EndInit();
            groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox05).EndInit();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox04).EndInit();
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox03).EndInit();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox02).EndInit();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)oPictureBox01).EndInit();
            tpVariations.ResumeLayout(false);
            gbVariations.ResumeLayout(false);
            gbVariations.PerformLayout();
            tlpVariations.ResumeLayout(false);
            tlpVariations.PerformLayout();
            tlpVariationsHeader.ResumeLayout(false);
            tlpVariationsHeader.PerformLayout();
            flpVariationsSelection.ResumeLayout(false);
            flpVariationsSelection.PerformLayout();
            tlpVariationsActions.ResumeLayout(false);
            tlpVariationsActions.PerformLayout();
            tpMarketing.ResumeLayout(false);
            gbNegotiation.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbNegotiationAutomateTooltip).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbNegotiationGlobalSettingsOverrideTooltip).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            tpRichtlinien.ResumeLayout(false);
            tpRichtlinien.PerformLayout();
            dialogFooterTableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
