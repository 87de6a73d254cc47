/*
 * Lays out the price, item location, quantity, auction start and price-offer controls of the item
 * form, and attaches their change, focus and link handlers.
 */
using CYLATRO;
using CYLATRO.Wawi.Contracts;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Xml;
using talteNor.cylatroForm;
using System.Xml.Serialization;
using CYLATRO.Framework.Core.Dispatcher;
using System.Security.Cryptography;

namespace melveFen.Forms.Ebay.EbayItemForm
{
    public partial class EbayItemForm
    {
        /// <summary>
        /// Only sets properties and attaches handlers, so every control field must already exist;
        /// an unassigned field makes its first assignment throw NullReferenceException.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.rbFixedPriceItem.Name = "rbFixedPriceItem";
            this.rbFixedPriceItem.Size = new System.Drawing.Size(95, 17);
            this.rbFixedPriceItem.TabIndex = 0;
            this.rbFixedPriceItem.TabStop = true;
            this.rbFixedPriceItem.Text = "&Festpreisartikel";
            this.rbFixedPriceItem.UseVisualStyleBackColor = true;
            this.rbFixedPriceItem.CheckedChanged += new System.EventHandler(this.rbFixedPriceItem_CheckedChanged);
            // 
            // rbChinese
            // 
            this.rbChinese.AutoSize = true;
            this.rbChinese.Location = new System.Drawing.Point(136, 20);
            this.rbChinese.Name = "rbChinese";
            this.rbChinese.Size = new System.Drawing.Size(61, 17);
            this.rbChinese.TabIndex = 1;
            this.rbChinese.TabStop = true;
            this.rbChinese.Text = "Au&ktion";
            this.rbChinese.UseVisualStyleBackColor = true;
            this.rbChinese.CheckedChanged += new System.EventHandler(this.rbChinese_CheckedChanged);
            // 
            // gbPreise
            // 
            this.gbPreise.Controls.Add(this.llblStreichpreis);
            this.gbPreise.Controls.Add(this.cmbStreichpreisTyp);
            this.gbPreise.Controls.Add(this.lblStreichpreisTyp);
            this.gbPreise.Controls.Add(this.tbStreichpreis);
            this.gbPreise.Controls.Add(this.lblStreichpreis);
            this.gbPreise.Controls.Add(this.cbIstVerkaufsaktion);
            this.gbPreise.Controls.Add(this.tbWaehrung);
            this.gbPreise.Controls.Add(this.cbUmsatzsteuerSenden);
            this.gbPreise.Controls.Add(this.tbVatPercent);
            this.gbPreise.Controls.Add(this.cylatroLabel10);
            this.gbPreise.Controls.Add(this.lblVatPercent);
            this.gbPreise.Controls.Add(this.lblStartPrice);
            this.gbPreise.Controls.Add(this.tbBuyItNowPrice);
            this.gbPreise.Controls.Add(this.tbReservePrice);
            this.gbPreise.Controls.Add(this.tbStartPrice);
            this.gbPreise.Controls.Add(this.lblReservePrice);
            this.gbPreise.Controls.Add(this.lblBuyItNowPrice);
            this.gbPreise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPreise.Location = new System.Drawing.Point(8, 189);
            this.gbPreise.Name = "gbPreise";
            this.gbPreise.OverlayBackColor = System.Drawing.Color.Black;
            this.gbPreise.OverlayOpacity = 50;
            this.gbPreise.OverlayVisible = false;
            this.gbPreise.Size = new System.Drawing.Size(514, 127);
            this.gbPreise.TabIndex = 3;
            this.gbPreise.TabStop = false;
            this.gbPreise.Text = "Preise";
            // 
            // llblStreichpreis
            // 
            this.llblStreichpreis.AutoSize = true;
            this.llblStreichpreis.LinkArea = new System.Windows.Forms.LinkArea(1, 1);
            this.llblStreichpreis.Location = new System.Drawing.Point(79, 83);
            this.llblStreichpreis.Name = "llblStreichpreis";
            this.llblStreichpreis.Size = new System.Drawing.Size(17, 17);
            this.llblStreichpreis.TabIndex = 12;
            this.llblStreichpreis.TabStop = true;
            this.llblStreichpreis.Text = "(?)";
            this.llblStreichpreis.UseCompatibleTextRendering = true;
            this.llblStreichpreis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblStreichpreis_LinkClicked);
            // 
            // cmbStreichpreisTyp
            // 
            this.cmbStreichpreisTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStreichpreisTyp.FormattingEnabled = true;
            this.cmbStreichpreisTyp.Location = new System.Drawing.Point(272, 80);
            this.cmbStreichpreisTyp.Name = "cmbStreichpreisTyp";
            this.cmbStreichpreisTyp.Size = new System.Drawing.Size(233, 21);
            this.cmbStreichpreisTyp.TabIndex = 15;
            // 
            // lblStreichpreisTyp
            // 
            this.lblStreichpreisTyp.AutoSize = true;
            this.lblStreichpreisTyp.BorderColor = System.Drawing.Color.Transparent;
            this.lblStreichpreisTyp.BorderWidth = 0;
            this.lblStreichpreisTyp.ForeColor = System.Drawing.Color.Black;
            this.lblStreichpreisTyp.FromColor = System.Drawing.Color.Transparent;
            this.lblStreichpreisTyp.Location = new System.Drawing.Point(197, 83);
            this.lblStreichpreisTyp.Name = "lblStreichpreisTyp";
            this.lblStreichpreisTyp.OrangeBox = false;
            this.lblStreichpreisTyp.Size = new System.Drawing.Size(28, 13);
            this.lblStreichpreisTyp.TabIndex = 14;
            this.lblStreichpreisTyp.Text = "Typ:";
            this.lblStreichpreisTyp.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbStreichpreis
            // 
            this.tbStreichpreis.BackColor = System.Drawing.Color.White;
            this.tbStreichpreis.CountDecimalPlaces = 0;
            this.tbStreichpreis.ExecuteSQLOnEmptyEnter = false;
            this.tbStreichpreis.Filter = null;
            this.tbStreichpreis.ForeColor = System.Drawing.Color.Black;
            this.tbStreichpreis.initialValue = null;
            this.tbStreichpreis.cylatroListViewEx = null;
            this.tbStreichpreis.Location = new System.Drawing.Point(102, 80);
            this.tbStreichpreis.Name = "tbStreichpreis";
            this.tbStreichpreis.Numeric = false;
            this.tbStreichpreis.OnlyThrowBeforeClicked = false;
            this.tbStreichpreis.Required = false;
            this.tbStreichpreis.Size = new System.Drawing.Size(70, 20);
            this.tbStreichpreis.TabIndex = 13;
            this.tbStreichpreis.UseClearBox = false;
            this.tbStreichpreis.ValidateOnBlur = false;
            this.tbStreichpreis.Validation = privaNix.ValidationType.IsEmpty;
            this.tbStreichpreis.TextChanged += new System.EventHandler(this.tbStreichpreis_TextChanged);
            // 
            // lblStreichpreis
            // 
            this.lblStreichpreis.AutoSize = true;
            this.lblStreichpreis.BorderColor = System.Drawing.Color.Transparent;
            this.lblStreichpreis.BorderWidth = 0;
            this.lblStreichpreis.ForeColor = System.Drawing.Color.Black;
            this.lblStreichpreis.FromColor = System.Drawing.Color.Transparent;
            this.lblStreichpreis.Location = new System.Drawing.Point(7, 83);
            this.lblStreichpreis.Name = "lblStreichpreis";
            this.lblStreichpreis.OrangeBox = false;
            this.lblStreichpreis.Size = new System.Drawing.Size(65, 13);
            this.lblStreichpreis.TabIndex = 11;
            this.lblStreichpreis.Text = "Streichpreis:";
            this.lblStreichpreis.ToColor = System.Drawing.Color.Transparent;
            // 
            // cbIstVerkaufsaktion
            // 
            this.cbIstVerkaufsaktion.AutoSize = true;
            this.cbIstVerkaufsaktion.Location = new System.Drawing.Point(10, 104);
            this.cbIstVerkaufsaktion.Margin = new System.Windows.Forms.Padding(2);
            this.cbIstVerkaufsaktion.Name = "cbIstVerkaufsaktion";
            this.cbIstVerkaufsaktion.Size = new System.Drawing.Size(110, 17);
            this.cbIstVerkaufsaktion.TabIndex = 16;
            this.cbIstVerkaufsaktion.Text = "ist Verkaufsaktion";
            this.cbIstVerkaufsaktion.UseVisualStyleBackColor = true;
            this.cbIstVerkaufsaktion.CheckedChanged += new System.EventHandler(this.cbIstVerkaufsaktion_CheckedChanged);
            // 
            // tbWaehrung
            // 
            this.tbWaehrung.Location = new System.Drawing.Point(272, 54);
            this.tbWaehrung.Name = "tbWaehrung";
            this.tbWaehrung.ReadOnly = true;
            this.tbWaehrung.Size = new System.Drawing.Size(233, 20);
            this.tbWaehrung.TabIndex = 10;
            // 
            // cbUmsatzsteuerSenden
            // 
            this.cbUmsatzsteuerSenden.AutoSize = true;
            this.cbUmsatzsteuerSenden.Location = new System.Drawing.Point(102, 57);
            this.cbUmsatzsteuerSenden.Name = "cbUmsatzsteuerSenden";
            this.cbUmsatzsteuerSenden.Size = new System.Drawing.Size(15, 14);
            this.cbUmsatzsteuerSenden.TabIndex = 7;
            this.cbUmsatzsteuerSenden.UseVisualStyleBackColor = true;
            this.cbUmsatzsteuerSenden.CheckedChanged += new System.EventHandler(this.CalcUmsatzsteuerEnabled);
            // 
            // tbVatPercent
            // 
            this.tbVatPercent.BackColor = System.Drawing.Color.White;
            this.tbVatPercent.CountDecimalPlaces = 0;
            this.tbVatPercent.ExecuteSQLOnEmptyEnter = false;
            this.tbVatPercent.Filter = null;
            this.tbVatPercent.ForeColor = System.Drawing.Color.Black;
            this.tbVatPercent.initialValue = null;
            this.tbVatPercent.cylatroListViewEx = null;
            this.tbVatPercent.Location = new System.Drawing.Point(119, 54);
            this.tbVatPercent.Name = "tbVatPercent";
            this.tbVatPercent.Numeric = false;
            this.tbVatPercent.OnlyThrowBeforeClicked = false;
            this.tbVatPercent.Required = false;
            this.tbVatPercent.Size = new System.Drawing.Size(53, 20);
            this.tbVatPercent.TabIndex = 8;
            this.tbVatPercent.UseClearBox = false;
            this.tbVatPercent.ValidateOnBlur = false;
            this.tbVatPercent.Validation = privaNix.ValidationType.IsEmpty;
            // 
            // cylatroLabel10
            // 
            this.cylatroLabel10.AutoSize = true;
            this.cylatroLabel10.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel10.BorderWidth = 0;
            this.cylatroLabel10.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel10.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel10.Location = new System.Drawing.Point(197, 57);
            this.cylatroLabel10.Name = "cylatroLabel10";
            this.cylatroLabel10.OrangeBox = false;
            this.cylatroLabel10.Size = new System.Drawing.Size(54, 13);
            this.cylatroLabel10.TabIndex = 9;
            this.cylatroLabel10.Text = "Währung:";
            this.cylatroLabel10.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblVatPercent
            // 
            this.lblVatPercent.AutoSize = true;
            this.lblVatPercent.BorderColor = System.Drawing.Color.Transparent;
            this.lblVatPercent.BorderWidth = 0;
            this.lblVatPercent.ForeColor = System.Drawing.Color.Black;
            this.lblVatPercent.FromColor = System.Drawing.Color.Transparent;
            this.lblVatPercent.Location = new System.Drawing.Point(7, 57);
            this.lblVatPercent.Name = "lblVatPercent";
            this.lblVatPercent.OrangeBox = false;
            this.lblVatPercent.Size = new System.Drawing.Size(74, 13);
            this.lblVatPercent.TabIndex = 6;
            this.lblVatPercent.Text = "Umsatzsteuer:";
            this.lblVatPercent.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblStartPrice
            // 
            this.lblStartPrice.AutoSize = true;
            this.lblStartPrice.BorderColor = System.Drawing.Color.Transparent;
            this.lblStartPrice.BorderWidth = 0;
            this.lblStartPrice.ForeColor = System.Drawing.Color.Black;
            this.lblStartPrice.FromColor = System.Drawing.Color.Transparent;
            this.lblStartPrice.Location = new System.Drawing.Point(7, 31);
            this.lblStartPrice.Name = "lblStartPrice";
            this.lblStartPrice.OrangeBox = false;
            this.lblStartPrice.Size = new System.Drawing.Size(30, 13);
            this.lblStartPrice.TabIndex = 0;
            this.lblStartPrice.Text = "-test-";
            this.lblStartPrice.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbBuyItNowPrice
            // 
            this.tbBuyItNowPrice.BackColor = System.Drawing.Color.White;
            this.tbBuyItNowPrice.CountDecimalPlaces = 0;
            this.tbBuyItNowPrice.ExecuteSQLOnEmptyEnter = false;
            this.tbBuyItNowPrice.Filter = null;
            this.tbBuyItNowPrice.ForeColor = System.Drawing.Color.Black;
            this.tbBuyItNowPrice.initialValue = null;
            this.tbBuyItNowPrice.cylatroListViewEx = null;
            this.tbBuyItNowPrice.Location = new System.Drawing.Point(435, 28);
            this.tbBuyItNowPrice.Name = "tbBuyItNowPrice";
            this.tbBuyItNowPrice.Numeric = false;
            this.tbBuyItNowPrice.OnlyThrowBeforeClicked = false;
            this.tbBuyItNowPrice.Required = false;
            this.tbBuyItNowPrice.Size = new System.Drawing.Size(70, 20);
            this.tbBuyItNowPrice.TabIndex = 5;
            this.tbBuyItNowPrice.UseClearBox = false;
            this.tbBuyItNowPrice.ValidateOnBlur = false;
            this.tbBuyItNowPrice.Validation = privaNix.ValidationType.IsEmpty;
            // 
            // tbReservePrice
            // 
            this.tbReservePrice.BackColor = System.Drawing.Color.White;
            this.tbReservePrice.CountDecimalPlaces = 0;
            this.tbReservePrice.ExecuteSQLOnEmptyEnter = false;
            this.tbReservePrice.Filter = null;
            this.tbReservePrice.ForeColor = System.Drawing.Color.Black;
            this.tbReservePrice.initialValue = null;
            this.tbReservePrice.cylatroListViewEx = null;
            this.tbReservePrice.Location = new System.Drawing.Point(272, 28);
            this.tbReservePrice.Name = "tbReservePrice";
            this.tbReservePrice.Numeric = false;
            this.tbReservePrice.OnlyThrowBeforeClicked = false;
            this.tbReservePrice.Required = false;
            this.tbReservePrice.Size = new System.Drawing.Size(70, 20);
            this.tbReservePrice.TabIndex = 3;
            this.tbReservePrice.UseClearBox = false;
            this.tbReservePrice.ValidateOnBlur = false;
            this.tbReservePrice.Validation = privaNix.ValidationType.IsEmpty;
            // 
            // tbStartPrice
            // 
            this.tbStartPrice.BackColor = System.Drawing.Color.White;
            this.tbStartPrice.CountDecimalPlaces = 0;
            this.tbStartPrice.ExecuteSQLOnEmptyEnter = false;
            this.tbStartPrice.Filter = null;
            this.tbStartPrice.ForeColor = System.Drawing.Color.Black;
            this.tbStartPrice.initialValue = null;
            this.tbStartPrice.cylatroListViewEx = null;
            this.tbStartPrice.Location = new System.Drawing.Point(102, 28);
            this.tbStartPrice.Name = "tbStartPrice";
            this.tbStartPrice.Numeric = false;
            this.tbStartPrice.OnlyThrowBeforeClicked = false;
            this.tbStartPrice.Required = false;
            this.tbStartPrice.Size = new System.Drawing.Size(70, 20);
            this.tbStartPrice.TabIndex = 1;
            this.tbStartPrice.UseClearBox = false;
            this.tbStartPrice.ValidateOnBlur = false;
            this.tbStartPrice.Validation = privaNix.ValidationType.IsEmpty;
            // 
            // lblReservePrice
            // 
            this.lblReservePrice.AutoSize = true;
            this.lblReservePrice.BorderColor = System.Drawing.Color.Transparent;
            this.lblReservePrice.BorderWidth = 0;
            this.lblReservePrice.ForeColor = System.Drawing.Color.Black;
            this.lblReservePrice.FromColor = System.Drawing.Color.Transparent;
            this.lblReservePrice.Location = new System.Drawing.Point(197, 31);
            this.lblReservePrice.Name = "lblReservePrice";
            this.lblReservePrice.OrangeBox = false;
            this.lblReservePrice.Size = new System.Drawing.Size(69, 13);
            this.lblReservePrice.TabIndex = 2;
            this.lblReservePrice.Text = "Mindestpreis:";
            this.lblReservePrice.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblBuyItNowPrice
            // 
            this.lblBuyItNowPrice.AutoSize = true;
            this.lblBuyItNowPrice.BorderColor = System.Drawing.Color.Transparent;
            this.lblBuyItNowPrice.BorderWidth = 0;
            this.lblBuyItNowPrice.ForeColor = System.Drawing.Color.Black;
            this.lblBuyItNowPrice.FromColor = System.Drawing.Color.Transparent;
            this.lblBuyItNowPrice.Location = new System.Drawing.Point(348, 31);
            this.lblBuyItNowPrice.Name = "lblBuyItNowPrice";
            this.lblBuyItNowPrice.OrangeBox = false;
            this.lblBuyItNowPrice.Size = new System.Drawing.Size(81, 13);
            this.lblBuyItNowPrice.TabIndex = 4;
            this.lblBuyItNowPrice.Text = "Sofortkaufpreis:";
            this.lblBuyItNowPrice.ToColor = System.Drawing.Color.Transparent;
            // 
            // gbArtikelstandort
            // 
            this.gbArtikelstandort.Controls.Add(this.cmbArtikelstandort);
            this.gbArtikelstandort.Controls.Add(this.cylatroLabel16);
            this.gbArtikelstandort.Controls.Add(this.cmbCountry);
            this.gbArtikelstandort.Controls.Add(this.cylatroLabel15);
            this.gbArtikelstandort.Controls.Add(this.tbLocation);
            this.gbArtikelstandort.Controls.Add(this.tbPostalCode);
            this.gbArtikelstandort.Controls.Add(this.cylatroLabel17);
            this.gbArtikelstandort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArtikelstandort.Location = new System.Drawing.Point(528, 322);
            this.gbArtikelstandort.Name = "gbArtikelstandort";
            this.gbArtikelstandort.OverlayBackColor = System.Drawing.Color.Black;
            this.gbArtikelstandort.OverlayOpacity = 50;
            this.gbArtikelstandort.OverlayVisible = false;
            this.gbArtikelstandort.Size = new System.Drawing.Size(369, 107);
            this.gbArtikelstandort.TabIndex = 7;
            this.gbArtikelstandort.TabStop = false;
            this.gbArtikelstandort.Text = "Artikelstandort";
            // 
            // cmbArtikelstandort
            // 
            this.cmbArtikelstandort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbArtikelstandort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArtikelstandort.FormattingEnabled = true;
            this.cmbArtikelstandort.ItemHeight = 13;
            this.cmbArtikelstandort.ListViewEx = null;
            this.cmbArtikelstandort.Location = new System.Drawing.Point(24, 15);
            this.cmbArtikelstandort.Margin = new System.Windows.Forms.Padding(4);
            this.cmbArtikelstandort.Name = "cmbArtikelstandort";
            this.cmbArtikelstandort.ReloadActivated = false;
            this.cmbArtikelstandort.Size = new System.Drawing.Size(315, 19);
            this.cmbArtikelstandort.TabIndex = 0;
            this.cmbArtikelstandort.SelectedIndexChanged += new System.EventHandler(this.ArtikelStandortChange);
            // 
            // cylatroLabel16
            // 
            this.cylatroLabel16.AutoSize = true;
            this.cylatroLabel16.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel16.BorderWidth = 0;
            this.cylatroLabel16.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel16.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel16.Location = new System.Drawing.Point(29, 63);
            this.cylatroLabel16.Name = "cylatroLabel16";
            this.cylatroLabel16.OrangeBox = false;
            this.cylatroLabel16.Size = new System.Drawing.Size(30, 13);
            this.cylatroLabel16.TabIndex = 3;
            this.cylatroLabel16.Text = "PLZ:";
            this.cylatroLabel16.ToColor = System.Drawing.Color.Transparent;
            // 
            // cmbCountry
            // 
            this.cmbCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.ItemHeight = 13;
            this.cmbCountry.ListViewEx = null;
            this.cmbCountry.Location = new System.Drawing.Point(79, 83);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.ReloadActivated = false;
            this.cmbCountry.Size = new System.Drawing.Size(261, 19);
            this.cmbCountry.TabIndex = 6;
            // 
            // cylatroLabel15
            // 
            this.cylatroLabel15.AutoSize = true;
            this.cylatroLabel15.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel15.BorderWidth = 0;
            this.cylatroLabel15.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel15.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel15.Location = new System.Drawing.Point(24, 40);
            this.cylatroLabel15.Name = "cylatroLabel15";
            this.cylatroLabel15.OrangeBox = false;
            this.cylatroLabel15.Size = new System.Drawing.Size(35, 13);
            this.cylatroLabel15.TabIndex = 1;
            this.cylatroLabel15.Text = "Stadt:";
            this.cylatroLabel15.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbLocation
            // 
            this.tbLocation.BackColor = System.Drawing.Color.White;
            this.tbLocation.CountDecimalPlaces = 0;
            this.tbLocation.ExecuteSQLOnEmptyEnter = false;
            this.tbLocation.Filter = null;
            this.tbLocation.ForeColor = System.Drawing.Color.Black;
            this.tbLocation.initialValue = null;
            this.tbLocation.cylatroListViewEx = null;
            this.tbLocation.Location = new System.Drawing.Point(79, 37);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Numeric = false;
            this.tbLocation.OnlyThrowBeforeClicked = false;
            this.tbLocation.Required = false;
            this.tbLocation.Size = new System.Drawing.Size(261, 20);
            this.tbLocation.TabIndex = 2;
            this.tbLocation.UseClearBox = false;
            this.tbLocation.ValidateOnBlur = false;
            this.tbLocation.Validation = privaNix.ValidationType.IsEmpty;
            // 
            // tbPostalCode
            // 
            this.tbPostalCode.BackColor = System.Drawing.Color.White;
            this.tbPostalCode.CountDecimalPlaces = 0;
            this.tbPostalCode.ExecuteSQLOnEmptyEnter = false;
            this.tbPostalCode.Filter = null;
            this.tbPostalCode.ForeColor = System.Drawing.Color.Black;
            this.tbPostalCode.initialValue = null;
            this.tbPostalCode.cylatroListViewEx = null;
            this.tbPostalCode.Location = new System.Drawing.Point(79, 60);
            this.tbPostalCode.Name = "tbPostalCode";
            this.tbPostalCode.Numeric = false;
            this.tbPostalCode.OnlyThrowBeforeClicked = false;
            this.tbPostalCode.Required = false;
            this.tbPostalCode.Size = new System.Drawing.Size(261, 20);
            this.tbPostalCode.TabIndex = 4;
            this.tbPostalCode.UseClearBox = false;
            this.tbPostalCode.ValidateOnBlur = false;
            this.tbPostalCode.Validation = privaNix.ValidationType.IsEmpty;
            // 
            // cylatroLabel17
            // 
            this.cylatroLabel17.AutoSize = true;
            this.cylatroLabel17.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel17.BorderWidth = 0;
            this.cylatroLabel17.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel17.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel17.Location = new System.Drawing.Point(25, 86);
            this.cylatroLabel17.Name = "cylatroLabel17";
            this.cylatroLabel17.OrangeBox = false;
            this.cylatroLabel17.Size = new System.Drawing.Size(34, 13);
            this.cylatroLabel17.TabIndex = 5;
            this.cylatroLabel17.Text = "Land:";
            this.cylatroLabel17.ToColor = System.Drawing.Color.Transparent;
            // 
            // gbMengen
            // 
            this.gbMengen.Controls.Add(this.gbMengeAutomatischAuffuellen);
            this.gbMengen.Controls.Add(this.tlpMengen);
            this.gbMengen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMengen.Location = new System.Drawing.Point(528, 116);
            this.gbMengen.Name = "gbMengen";
            this.gbMengen.OverlayBackColor = System.Drawing.Color.Black;
            this.gbMengen.OverlayOpacity = 50;
            this.gbMengen.OverlayVisible = false;
            this.gbMengen.Size = new System.Drawing.Size(369, 200);
            this.gbMengen.TabIndex = 4;
            this.gbMengen.TabStop = false;
            this.gbMengen.Text = "Mengen";
            // 
            // gbMengeAutomatischAuffuellen
            // 
            this.gbMengeAutomatischAuffuellen.Controls.Add(this.lblMaxMinQuantity);
            this.gbMengeAutomatischAuffuellen.Controls.Add(this.tlpMengeAutomatischAuffuellen);
            this.gbMengeAutomatischAuffuellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMengeAutomatischAuffuellen.Location = new System.Drawing.Point(3, 120);
            this.gbMengeAutomatischAuffuellen.Name = "gbMengeAutomatischAuffuellen";
            this.gbMengeAutomatischAuffuellen.Size = new System.Drawing.Size(363, 77);
            this.gbMengeAutomatischAuffuellen.TabIndex = 14;
            this.gbMengeAutomatischAuffuellen.TabStop = false;
            this.gbMengeAutomatischAuffuellen.Text = "Menge automatisch auffüllen";
            // 
            // lblMaxMinQuantity
            // 
            this.lblMaxMinQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMaxMinQuantity.Location = new System.Drawing.Point(3, 40);
            this.lblMaxMinQuantity.Name = "lblMaxMinQuantity";
            this.lblMaxMinQuantity.Size = new System.Drawing.Size(357, 31);
            this.lblMaxMinQuantity.TabIndex = 4;
            this.lblMaxMinQuantity.Text = "Menge autom. auf {0} auffüllen, wenn verfügbarer Bestand ausreichend und bei eBay" +
    " laufende Menge von {1} erreicht.";
            // 
            // tlpMengeAutomatischAuffuellen
            // 
            this.tlpMengeAutomatischAuffuellen.ColumnCount = 4;
            this.tlpMengeAutomatischAuffuellen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengeAutomatischAuffuellen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengeAutomatischAuffuellen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengeAutomatischAuffuellen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengeAutomatischAuffuellen.Controls.Add(this.tbMinQuantity, 3, 0);
            this.tlpMengeAutomatischAuffuellen.Controls.Add(this.lblMinQuantity, 2, 0);
            this.tlpMengeAutomatischAuffuellen.Controls.Add(this.cbMaxQuantity, 0, 0);
            this.tlpMengeAutomatischAuffuellen.Controls.Add(this.tbMaxQuantity, 1, 0);
            this.tlpMengeAutomatischAuffuellen.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMengeAutomatischAuffuellen.Location = new System.Drawing.Point(3, 16);
            this.tlpMengeAutomatischAuffuellen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpMengeAutomatischAuffuellen.Name = "tlpMengeAutomatischAuffuellen";
            this.tlpMengeAutomatischAuffuellen.RowCount = 1;
            this.tlpMengeAutomatischAuffuellen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMengeAutomatischAuffuellen.Size = new System.Drawing.Size(357, 24);
            this.tlpMengeAutomatischAuffuellen.TabIndex = 6;
            // 
            // tbMinQuantity
            // 
            this.tbMinQuantity.BackColor = System.Drawing.Color.White;
            this.tbMinQuantity.CountDecimalPlaces = 0;
            this.tbMinQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMinQuantity.ExecuteSQLOnEmptyEnter = false;
            this.tbMinQuantity.Filter = null;
            this.tbMinQuantity.ForeColor = System.Drawing.Color.Black;
            this.tbMinQuantity.initialValue = null;
            this.tbMinQuantity.cylatroListViewEx = null;
            this.tbMinQuantity.Location = new System.Drawing.Point(270, 3);
            this.tbMinQuantity.Name = "tbMinQuantity";
            this.tbMinQuantity.Numeric = false;
            this.tbMinQuantity.OnlyThrowBeforeClicked = false;
            this.tbMinQuantity.Required = false;
            this.tbMinQuantity.Size = new System.Drawing.Size(84, 20);
            this.tbMinQuantity.TabIndex = 3;
            this.tbMinQuantity.UseClearBox = false;
            this.tbMinQuantity.ValidateOnBlur = false;
            this.tbMinQuantity.Validation = privaNix.ValidationType.IsEmpty;
            this.tbMinQuantity.Leave += new System.EventHandler(this.tbMinQuantity_Leave);
            // 
            // lblMinQuantity
            // 
            this.lblMinQuantity.AutoSize = true;
            this.lblMinQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinQuantity.Location = new System.Drawing.Point(181, 0);
            this.lblMinQuantity.Name = "lblMinQuantity";
            this.lblMinQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblMinQuantity.Size = new System.Drawing.Size(83, 24);
            this.lblMinQuantity.TabIndex = 2;
            this.lblMinQuantity.Text = "ab minimal:";
            this.lblMinQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbMaxQuantity
            // 
            this.cbMaxQuantity.AutoSize = true;
            this.cbMaxQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMaxQuantity.Location = new System.Drawing.Point(3, 3);
            this.cbMaxQuantity.Name = "cbMaxQuantity";
            this.cbMaxQuantity.Size = new System.Drawing.Size(83, 18);
            this.cbMaxQuantity.TabIndex = 0;
            this.cbMaxQuantity.Text = "auf &maximal:";
            this.cbMaxQuantity.UseVisualStyleBackColor = true;
            this.cbMaxQuantity.CheckedChanged += new System.EventHandler(this.cbMaxQuantity_CheckedChanged);
            // 
            // tbMaxQuantity
            // 
            this.tbMaxQuantity.BackColor = System.Drawing.Color.White;
            this.tbMaxQuantity.CountDecimalPlaces = 0;
            this.tbMaxQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMaxQuantity.ExecuteSQLOnEmptyEnter = false;
            this.tbMaxQuantity.Filter = null;
            this.tbMaxQuantity.ForeColor = System.Drawing.Color.Black;
            this.tbMaxQuantity.initialValue = null;
            this.tbMaxQuantity.cylatroListViewEx = null;
            this.tbMaxQuantity.Location = new System.Drawing.Point(92, 3);
            this.tbMaxQuantity.Name = "tbMaxQuantity";
            this.tbMaxQuantity.Numeric = false;
            this.tbMaxQuantity.OnlyThrowBeforeClicked = false;
            this.tbMaxQuantity.Required = false;
            this.tbMaxQuantity.Size = new System.Drawing.Size(83, 20);
            this.tbMaxQuantity.TabIndex = 1;
            this.tbMaxQuantity.UseClearBox = false;
            this.tbMaxQuantity.ValidateOnBlur = false;
            this.tbMaxQuantity.Validation = privaNix.ValidationType.IsEmpty;
            this.tbMaxQuantity.Leave += new System.EventHandler(this.tbMaxQuantity_Leave);
            // 
            // tlpMengen
            // 
            this.tlpMengen.ColumnCount = 4;
            this.tlpMengen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.1236F));
            this.tlpMengen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.8764F));
            this.tlpMengen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpMengen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tlpMengen.Controls.Add(this.lblQuantity, 0, 0);
            this.tlpMengen.Controls.Add(this.tbZulauf, 1, 3);
            this.tlpMengen.Controls.Add(this.tbPuffer, 3, 2);
            this.tlpMengen.Controls.Add(this.label4, 0, 3);
            this.tlpMengen.Controls.Add(this.tbQuantity, 1, 0);
            this.tlpMengen.Controls.Add(this.cylatroLabel13, 2, 0);
            this.tlpMengen.Controls.Add(this.tbReserviert, 1, 2);
            this.tlpMengen.Controls.Add(this.label3, 2, 2);
            this.tlpMengen.Controls.Add(this.tbAufLager, 3, 1);
            this.tlpMengen.Controls.Add(this.tbLotSize, 3, 0);
            this.tlpMengen.Controls.Add(this.label2, 0, 1);
            this.tlpMengen.Controls.Add(this.tbVerfuegbar, 1, 1);
            this.tlpMengen.Controls.Add(this.lblReserviert, 0, 2);
            this.tlpMengen.Controls.Add(this.lblAufLager, 2, 1);
            this.tlpMengen.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMengen.Location = new System.Drawing.Point(3, 16);
            this.tlpMengen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tlpMengen.Name = "tlpMengen";
            this.tlpMengen.RowCount = 4;
            this.tlpMengen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpMengen.Size = new System.Drawing.Size(363, 104);
            this.tlpMengen.TabIndex = 17;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BorderColor = System.Drawing.Color.Transparent;
            this.lblQuantity.BorderWidth = 0;
            this.lblQuantity.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblQuantity.ForeColor = System.Drawing.Color.Black;
            this.lblQuantity.FromColor = System.Drawing.Color.Transparent;
            this.lblQuantity.Location = new System.Drawing.Point(17, 0);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.OrangeBox = false;
            this.lblQuantity.Size = new System.Drawing.Size(84, 26);
            this.lblQuantity.TabIndex = 0;
            this.lblQuantity.Text = "Menge zu eBay:";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQuantity.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbZulauf
            // 
            this.tbZulauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbZulauf.Location = new System.Drawing.Point(107, 81);
            this.tbZulauf.Name = "tbZulauf";
            this.tbZulauf.ReadOnly = true;
            this.tbZulauf.Size = new System.Drawing.Size(94, 20);
            this.tbZulauf.TabIndex = 13;
            // 
            // tbPuffer
            // 
            this.tbPuffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPuffer.Location = new System.Drawing.Point(277, 55);
            this.tbPuffer.Name = "tbPuffer";
            this.tbPuffer.ReadOnly = true;
            this.tbPuffer.Size = new System.Drawing.Size(83, 20);
            this.tbPuffer.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Location = new System.Drawing.Point(61, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 26);
            this.label4.TabIndex = 12;
            this.label4.Text = "Zulauf:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbQuantity
            // 
            this.tbQuantity.BackColor = System.Drawing.Color.White;
            this.tbQuantity.CountDecimalPlaces = 0;
            this.tbQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbQuantity.ExecuteSQLOnEmptyEnter = false;
            this.tbQuantity.Filter = null;
            this.tbQuantity.ForeColor = System.Drawing.Color.Black;
            this.tbQuantity.initialValue = null;
            this.tbQuantity.cylatroListViewEx = null;
            this.tbQuantity.Location = new System.Drawing.Point(107, 3);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Numeric = false;
            this.tbQuantity.OnlyThrowBeforeClicked = false;
            this.tbQuantity.Required = false;
            this.tbQuantity.Size = new System.Drawing.Size(94, 20);
            this.tbQuantity.TabIndex = 1;
            this.tbQuantity.UseClearBox = false;
            this.tbQuantity.ValidateOnBlur = false;
            this.tbQuantity.Validation = privaNix.ValidationType.IsEmpty;
            this.tbQuantity.TextChanged += new System.EventHandler(this.OnTextBoxQuantityTextChanged);
            // 
            // cylatroLabel13
            // 
            this.cylatroLabel13.AutoSize = true;
            this.cylatroLabel13.BorderColor = System.Drawing.Color.Transparent;
            this.cylatroLabel13.BorderWidth = 0;
            this.cylatroLabel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.cylatroLabel13.ForeColor = System.Drawing.Color.Black;
            this.cylatroLabel13.FromColor = System.Drawing.Color.Transparent;
            this.cylatroLabel13.Location = new System.Drawing.Point(224, 0);
            this.cylatroLabel13.Name = "cylatroLabel13";
            this.cylatroLabel13.OrangeBox = false;
            this.cylatroLabel13.Size = new System.Drawing.Size(47, 26);
            this.cylatroLabel13.TabIndex = 2;
            this.cylatroLabel13.Text = "Artikel je Posten:";
            this.cylatroLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cylatroLabel13.ToColor = System.Drawing.Color.Transparent;
            // 
            // tbReserviert
            // 
            this.tbReserviert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReserviert.Location = new System.Drawing.Point(107, 55);
            this.tbReserviert.Name = "tbReserviert";
            this.tbReserviert.ReadOnly = true;
            this.tbReserviert.Size = new System.Drawing.Size(94, 20);
            this.tbReserviert.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Right;
            this.label3.Location = new System.Drawing.Point(233, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 26);
            this.label3.TabIndex = 10;
            this.label3.Text = "Puffer:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAufLager
            // 
            this.tbAufLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAufLager.Location = new System.Drawing.Point(277, 29);
            this.tbAufLager.Name = "tbAufLager";
            this.tbAufLager.ReadOnly = true;
            this.tbAufLager.Size = new System.Drawing.Size(83, 20);
            this.tbAufLager.TabIndex = 7;
            // 
            // tbLotSize
            // 
            this.tbLotSize.BackColor = System.Drawing.Color.White;
            this.tbLotSize.CountDecimalPlaces = 0;
            this.tbLotSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLotSize.ExecuteSQLOnEmptyEnter = false;
            this.tbLotSize.Filter = null;
            this.tbLotSize.ForeColor = System.Drawing.Color.Black;
            this.tbLotSize.initialValue = null;
            this.tbLotSize.cylatroListViewEx = null;
            this.tbLotSize.Location = new System.Drawing.Point(277, 3);
            this.tbLotSize.Name = "tbLotSize";
            this.tbLotSize.Numeric = false;
            this.tbLotSize.OnlyThrowBeforeClicked = false;
            this.tbLotSize.Required = false;
            this.tbLotSize.Size = new System.Drawing.Size(83, 20);
            this.tbLotSize.TabIndex = 3;
            this.tbLotSize.UseClearBox = false;
            this.tbLotSize.ValidateOnBlur = false;
            this.tbLotSize.Validation = privaNix.ValidationType.IsEmpty;
            this.tbLotSize.Enter += new System.EventHandler(this.tbLotSize_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Right;
            this.label2.Location = new System.Drawing.Point(45, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 26);
            this.label2.TabIndex = 4;
            this.label2.Text = "Verfügbar:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVerfuegbar
            // 
            this.tbVerfuegbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVerfuegbar.Location = new System.Drawing.Point(107, 29);
            this.tbVerfuegbar.Name = "tbVerfuegbar";
            this.tbVerfuegbar.ReadOnly = true;
            this.tbVerfuegbar.Size = new System.Drawing.Size(94, 20);
            this.tbVerfuegbar.TabIndex = 5;
            // 
            // lblReserviert
            // 
            this.lblReserviert.AutoSize = true;
            this.lblReserviert.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblReserviert.Location = new System.Drawing.Point(43, 52);
            this.lblReserviert.Name = "lblReserviert";
            this.lblReserviert.Size = new System.Drawing.Size(58, 26);
            this.lblReserviert.TabIndex = 8;
            this.lblReserviert.Text = "Reserviert:";
            this.lblReserviert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAufLager
            // 
            this.lblAufLager.AutoSize = true;
            this.lblAufLager.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAufLager.Location = new System.Drawing.Point(215, 26);
            this.lblAufLager.Name = "lblAufLager";
            this.lblAufLager.Size = new System.Drawing.Size(56, 26);
            this.lblAufLager.TabIndex = 6;
            this.lblAufLager.Text = "Auf Lager:";
            this.lblAufLager.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbAuktionsstart
            // 
            this.gbAuktionsstart.Controls.Add(this.llblStartzeitplanung);
            this.gbAuktionsstart.Controls.Add(this.lblScheduleTimeClock);
            this.gbAuktionsstart.Controls.Add(this.cmbScheduleTimeHours);
            this.gbAuktionsstart.Controls.Add(this.cmbScheduleTimeMinutes);
            this.gbAuktionsstart.Controls.Add(this.lblScheduleTimeSeparator);
            this.gbAuktionsstart.Controls.Add(this.lblScheduleTimeAt);
            this.gbAuktionsstart.Controls.Add(this.rbStartTimePlanning);
            this.gbAuktionsstart.Controls.Add(this.rbStartAtOnce);
            this.gbAuktionsstart.Controls.Add(this.dtpScheduleDate);
            this.gbAuktionsstart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAuktionsstart.Location = new System.Drawing.Point(8, 322);
            this.gbAuktionsstart.Name = "gbAuktionsstart";
            this.gbAuktionsstart.OverlayBackColor = System.Drawing.Color.Black;
            this.gbAuktionsstart.OverlayOpacity = 50;
            this.gbAuktionsstart.OverlayVisible = false;
            this.gbAuktionsstart.Size = new System.Drawing.Size(514, 51);
            this.gbAuktionsstart.TabIndex = 5;
            this.gbAuktionsstart.TabStop = false;
            this.gbAuktionsstart.Text = "Auktionsstart";
            // 
            // llblStartzeitplanung
            // 
            this.llblStartzeitplanung.AutoSize = true;
            this.llblStartzeitplanung.LinkArea = new System.Windows.Forms.LinkArea(1, 1);
            this.llblStartzeitplanung.Location = new System.Drawing.Point(205, 21);
            this.llblStartzeitplanung.Name = "llblStartzeitplanung";
            this.llblStartzeitplanung.Size = new System.Drawing.Size(17, 17);
            this.llblStartzeitplanung.TabIndex = 2;
            this.llblStartzeitplanung.TabStop = true;
            this.llblStartzeitplanung.Text = "(?)";
            this.llblStartzeitplanung.UseCompatibleTextRendering = true;
            this.llblStartzeitplanung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblStartzeitplanung_LinkClicked);
            // 
            // lblScheduleTimeClock
            // 
            this.lblScheduleTimeClock.AutoSize = true;
            this.lblScheduleTimeClock.Location = new System.Drawing.Point(468, 21);
            this.lblScheduleTimeClock.Name = "lblScheduleTimeClock";
            this.lblScheduleTimeClock.Size = new System.Drawing.Size(24, 13);
            this.lblScheduleTimeClock.TabIndex = 8;
            this.lblScheduleTimeClock.Text = "Uhr";
            // 
            // cmbScheduleTimeHours
            // 
            this.cmbScheduleTimeHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheduleTimeHours.FormattingEnabled = true;
            this.cmbScheduleTimeHours.Location = new System.Drawing.Point(348, 18);
            this.cmbScheduleTimeHours.Name = "cmbScheduleTimeHours";
            this.cmbScheduleTimeHours.Size = new System.Drawing.Size(46, 21);
            this.cmbScheduleTimeHours.TabIndex = 5;
            this.cmbScheduleTimeHours.Leave += new System.EventHandler(this.cmbScheduleTimeHours_Leave);
            // 
            // cmbScheduleTimeMinutes
            // 
            this.cmbScheduleTimeMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScheduleTimeMinutes.FormattingEnabled = true;
            this.cmbScheduleTimeMinutes.Location = new System.Drawing.Point(416, 18);
            this.cmbScheduleTimeMinutes.Name = "cmbScheduleTimeMinutes";
            this.cmbScheduleTimeMinutes.Size = new System.Drawing.Size(46, 21);
            this.cmbScheduleTimeMinutes.TabIndex = 7;
            this.cmbScheduleTimeMinutes.Leave += new System.EventHandler(this.cmbScheduleTimeMinutes_Leave);
            // 
            // lblScheduleTimeSeparator
            // 
            this.lblScheduleTimeSeparator.AutoSize = true;
            this.lblScheduleTimeSeparator.Location = new System.Drawing.Point(400, 21);
            this.lblScheduleTimeSeparator.Name = "lblScheduleTimeSeparator";
            this.lblScheduleTimeSeparator.Size = new System.Drawing.Size(10, 13);
            this.lblScheduleTimeSeparator.TabIndex = 6;
            this.lblScheduleTimeSeparator.Text = ":";
            // 
            // lblScheduleTimeAt
            // 
            this.lblScheduleTimeAt.AutoSize = true;
            this.lblScheduleTimeAt.Location = new System.Drawing.Point(321, 21);
            this.lblScheduleTimeAt.Name = "lblScheduleTimeAt";
            this.lblScheduleTimeAt.Size = new System.Drawing.Size(21, 13);
            this.lblScheduleTimeAt.TabIndex = 4;
            this.lblScheduleTimeAt.Text = "um";
            // 
            // rbStartTimePlanning
            // 
            this.rbStartTimePlanning.AutoSize = true;
            this.rbStartTimePlanning.Location = new System.Drawing.Point(102, 19);
            this.rbStartTimePlanning.Name = "rbStartTimePlanning";
            this.rbStartTimePlanning.Size = new System.Drawing.Size(101, 17);
            this.rbStartTimePlanning.TabIndex = 1;
            this.rbStartTimePlanning.TabStop = true;
            this.rbStartTimePlanning.Text = "Start&zeitplanung";
            this.rbStartTimePlanning.UseVisualStyleBackColor = true;
            this.rbStartTimePlanning.CheckedChanged += new System.EventHandler(this.rbStartTimePlanning_CheckedChanged);
            // 
            // rbStartAtOnce
            // 
            this.rbStartAtOnce.AutoSize = true;
            this.rbStartAtOnce.Location = new System.Drawing.Point(10, 19);
            this.rbStartAtOnce.Name = "rbStartAtOnce";
            this.rbStartAtOnce.Size = new System.Drawing.Size(73, 17);
            this.rbStartAtOnce.TabIndex = 0;
            this.rbStartAtOnce.TabStop = true;
            this.rbStartAtOnce.Text = "Sofo&rtstart";
            this.rbStartAtOnce.UseVisualStyleBackColor = true;
            this.rbStartAtOnce.CheckedChanged += new System.EventHandler(this.rbStartAtOnce_CheckedChanged);
            // 
            // dtpScheduleDate
            // 
            this.dtpScheduleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpScheduleDate.Location = new System.Drawing.Point(228, 18);
            this.dtpScheduleDate.Name = "dtpScheduleDate";
            this.dtpScheduleDate.ShowUpDown = true;
            this.dtpScheduleDate.Size = new System.Drawing.Size(87, 20);
            this.dtpScheduleDate.TabIndex = 3;
            this.dtpScheduleDate.ValueChanged += new System.EventHandler(this.dtpScheduleDate_ValueChanged);
            this.dtpScheduleDate.Leave += new System.EventHandler(this.dtpScheduleDate_Leave);
            // 
            // gbPreisVorschlagen
            // 
            this.gbPreisVorschlagen.Controls.Add(this.lblBestOfferMinPrice);
            this.gbPreisVorschlagen.Controls.Add(this.tbBestOfferMinPrice);
            this.gbPreisVorschlagen.Controls.Add(this.lblBestOfferAutoAcceptPrice);
            this.gbPreisVorschlagen.Controls.Add(this.tbBestOfferAutoAcceptPrice);
            this.gbPreisVorschlagen.Controls.Add(this.cbBestOfferEnabled);
            this.gbPreisVorschlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPreisVorschlagen.Location = new System.Drawing.Point(8, 379);
            this.gbPreisVorschlagen.Name = "gbPreisVorschlagen";
            this.gbPreisVorschlagen.OverlayBackColor = System.Drawing.Color.Black;
            this.gbPreisVorschlagen.OverlayOpacity = 50;
            this.gbPreisVorschlagen.OverlayVisible = false;
            this.gbPreisVorschlagen.Size = new System.Drawing.Size(514, 50);
            this.gbPreisVorschlagen.TabIndex = 6;
            this.gbPreisVorschlagen.TabStop = false;
            this.gbPreisVorschlagen.Text = "Preis vorschlagen";
            // 
            // lblBestOfferMinPrice
            // 
            this.lblBestOfferMinPrice.AutoSize = true;
            this.lblBestOfferMinPrice.BorderColor = System.Drawing.Color.Transparent;
            this.lblBestOfferMinPrice.BorderWidth = 0;
            this.lblBestOfferMinPrice.ForeColor = System.Drawing.Color.Black;
        }
    }
}
