/*
 * Shows a dialog that recalculates the price of selected new Amazon offers. The constructor fills
 * one combo box with base-price choices and another with modifiers, and sets the value box to "0".
 * On calculate, each offer that is in the full list and also in the edit list gets a base price.
 * The entered value is applied to it, the result is converted when the offer currency differs from
 * the article currency, then rounded and stored in fPrice. The list passed in is changed in place,
 * returned through Result, and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Preiskalkulation;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Logging;
using prireTec.classes.Models.Einheit.Mass;
using melveFen.Models.MVCModels.ArtikelDetails;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public class AmazonAngeboteNeuPreiskalkulation : talteNor.cylatroForm.cylatroForm
    {
        #region Attributes

        /// <summary>
        /// Full offer list. It is iterated and changed in place, and Result hands back this same
        /// instance.
        /// </summary>
        private cylatroPf_amazon_angebot_neuList oAmaAngeboteNeuList;
        /// <summary>
        /// Offers to recalculate. Only offers found here by Contains get a new fPrice; the others
        /// in the full list stay untouched.
        /// </summary>
        private List<cylatroPf_amazon_angebot_neu> oEditList;

        #endregion Attributes

        #region Control Attributes

        private IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private Panel panel1;
        private GroupBox groupBox1;
        private talteNor.cylatroComboBoxAmazon cbPreisgrundlage;
        private GroupBox groupBox2;
        private talteNor.cylatroComboBoxAmazon cbModifikator;
        private GroupBox groupBox3;
        private TextBox tbWert;
        private Button btnKalk;
        private Button btnClose;
        private ImageList imageList1;
        private Label label1;

        #endregion Control Attributes

        public AmazonAngeboteNeuPreiskalkulation(cylatroPf_amazon_angebot_neuList oAmaAngeboteNeuList, List<cylatroPf_amazon_angebot_neu> oEditList)
        {
            InitializeComponent();

            this.oAmaAngeboteNeuList = oAmaAngeboteNeuList;
            this.oEditList = oEditList;

            {
                // These texts are matched literally by the switch in btnKalk_Click. If a text here
                // changes without its case, that base price stays 0.
                talteNor.cylatroComboBoxItemAmazon item = new talteNor.cylatroComboBoxItemAmazon("VKBrutto");
                cbPreisgrundlage.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("VKNetto");
                cbPreisgrundlage.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("UVP");
                cbPreisgrundlage.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("EKNetto");
                cbPreisgrundlage.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("EbayPreis");
                cbPreisgrundlage.Items.Add(item);

                cbPreisgrundlage.SelectedIndex = 0;
            }

            {
                // Modifier texts are also matched literally. A text without a matching case leaves
                // the base price unmodified.
                talteNor.cylatroComboBoxItemAmazon item = new talteNor.cylatroComboBoxItemAmazon("+ Plus");
                cbModifikator.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("- Minus");
                cbModifikator.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("* Mal");
                cbModifikator.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("/ Geteilt");
                cbModifikator.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("= Gleich");
                cbModifikator.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("+% Plus Prozent");
                cbModifikator.Items.Add(item);

                item = new talteNor.cylatroComboBoxItemAmazon("-% Minus Prozent");
                cbModifikator.Items.Add(item);

                cbModifikator.SelectedIndex = 0;
            }

            // Starting at 0 means that pressing calculate without entering a value ends in the
            // error message.
            this.tbWert.Text = "0";
        }

        #region Properties

        /// <summary>
        /// Returns the list given to the constructor. After OK, the edited offers carry their
        /// recalculated fPrice.
        /// </summary>
        public cylatroPf_amazon_angebot_neuList Result
        {
            get
            {
                return oAmaAngeboteNeuList;
            }
        }

        #endregion Properties

        #region â–  Eventhandler â– 

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Abort tells the caller that no calculation ran. Prices are only written by
            // btnKalk_Click.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnKalk_Click(object sender, EventArgs e)
        {
            double eval = 0;
            // The parse result is ignored, and only the value is checked. A zero here stands for
            // either a real zero or a failed conversion.
            cylatroLocalizer.TryParseDouble(tbWert.Text, out eval);

            // Rejecting zero also keeps "/ Geteilt" from dividing by zero.
            if (eval == 0)
            {
                cylatroMessageBox.Show("Der Wert war entweder 0 oder konnte nicht konvertiert werden.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            talteNor.cylatroComboBoxItemAmazon oComboBoxItem;

            oComboBoxItem = (talteNor.cylatroComboBoxItemAmazon)cbPreisgrundlage.SelectedItem;
            var priceField = oComboBoxItem.Text;

            oComboBoxItem = (talteNor.cylatroComboBoxItemAmazon)cbModifikator.SelectedItem;
            var modifierField = oComboBoxItem.Text;

            foreach (cylatroPf_amazon_angebot_neu angebot in oAmaAngeboteNeuList)
            {
                if (oEditList.Contains(angebot))
                {
                    double preis = 0;
                    switch (priceField)
                    {
                        case "VKBrutto":
                            preis = GetBruttoPreis(angebot);
                            break;

                        case "VKNetto":
                            // double.TryParse sets preis to 0 when the stored text is empty or not
                            // a number, so such offers are calculated from 0.
                            double.TryParse(angebot.GetStringOrDefault("fVKNetto"), out preis);
                            break;

                        case "UVP":
                            double.TryParse(angebot.GetStringOrDefault("fUVP"), out preis);
                            break;

                        case "EKNetto":
                            double.TryParse(angebot.GetStringOrDefault("fEKNetto"), out preis);
                            break;

                        case "EbayPreis":
                            double.TryParse(angebot.GetStringOrDefault("fEbayPreis"), out preis);
                            break;
                    }
                    // One percent of the base price, taken before any modifier is applied.
                    // Example: base 50 with "+% Plus Prozent" and value 10 gives 50 + 0.5 * 10 =
                    // 55; with "-% Minus Prozent" it gives 45.
                    double prozentMod = preis / 100;

                    switch (modifierField)
                    {
                        case "+ Plus":
                            preis += eval;
                            break;

                        case "- Minus":
                            preis -= eval;
                            break;

                        case "* Mal":
                            preis *= eval;
                            break;

                        case "/ Geteilt":
                            preis /= eval;
                            break;

                        case "= Gleich":
                            preis = eval;
                            break;

                        case "+% Plus Prozent":
                            preis += prozentMod * eval;
                            break;

                        case "-% Minus Prozent":
                            preis -= prozentMod * eval;
                            break;
                    }

                    // Conversion runs after the modifier, so a "+ Plus" value counts in the
                    // article currency. The price goes out as a string and is parsed back, and a
                    // result that fails to parse sets preis to 0.
                    if (angebot.GetStringOrDefault("cWaehrung") != angebot.GetStringOrDefault("cWaehrungArtikel"))
                    {
                        string convPreis = PreiskalkulationHilfsberechnungen.Waehrungsumrechnung(angebot.GetStringOrDefault("cWaehrungArtikel"), angebot.GetStringOrDefault("cWaehrung"), preis.ToString());
                        double.TryParse(convPreis, out preis);
                    }
                    // Rounding comes last, after any conversion. It uses two decimals with
                    // midpoints rounded away from zero rather than to even.
                    preis = Math.Round(preis, 2, MidpointRounding.AwayFromZero);
                    angebot.fPrice = preis;
                }
            }

            // OK is returned even when no offer was in the edit list.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds a gross price from fVKNetto through a BruttoNettoRechner set up for the article
        /// found by the offer's seller SKU. New article objects are created on each call, so once
        /// for each edited offer.
        /// </summary>
        private double GetBruttoPreis(cylatroPf_amazon_angebot_neu angebot)
        {
            var artikel = new jallaZa(angebot.cSellerSKU);
            var rechner = new BruttoNettoRechner(new ArtikelVm(new Artikel(artikel, new ArtikelRepositoryFactory(), new ArtikelLogWriter()), MassEinheitRepository.Instance, true), true);

            double preisNetto = angebot.GetDoubleOrDefault("fVKNetto");
            return rechner.ConvertNettoToBrutto(preisNetto);
        }

        #endregion â–  Eventhandler â– 

        #region Code, der vom Designer verwaltet wird

        /// <summary>
        /// Disposes the components container, which holds imageList1, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Equal minimum and maximum sizes fix the dialog size, and btnKalk's
        /// image index 0 refers to imageList1, which is loaded from the form's resource stream.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonAngeboteNeuPreiskalkulation));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKalk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPreisgrundlage = new talteNor.cylatroComboBoxAmazon();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbModifikator = new talteNor.cylatroComboBoxAmazon();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbWert = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnKalk);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(0, 118);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 35);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(302, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "Zuerst wird die Kalkulation ausgeführt,\r\nund dann, wenn nötig, die Währungsumrec" +
    "hnung";
            // 
            // btnKalk
            // 
            this.btnKalk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKalk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKalk.ImageIndex = 0;
            this.btnKalk.Location = new System.Drawing.Point(311, 5);
            this.btnKalk.Name = "btnKalk";
            this.btnKalk.Size = new System.Drawing.Size(88, 23);
            this.btnKalk.TabIndex = 0;
            this.btnKalk.Text = "&Kalkulieren";
            this.btnKalk.UseVisualStyleBackColor = true;
            this.btnKalk.Click += new System.EventHandler(this.btnKalk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(405, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Preiskalkulator_48px.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPreisgrundlage);
            this.groupBox1.Location = new System.Drawing.Point(12, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 53);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preisgrundlage";
            // 
            // cbPreisgrundlage
            // 
            this.cbPreisgrundlage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPreisgrundlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreisgrundlage.Filter = null;
            this.cbPreisgrundlage.FormattingEnabled = true;
            this.cbPreisgrundlage.ItemHeight = 17;
            this.cbPreisgrundlage.Location = new System.Drawing.Point(6, 19);
            this.cbPreisgrundlage.Name = "cbPreisgrundlage";
            this.cbPreisgrundlage.Size = new System.Drawing.Size(136, 23);
            this.cbPreisgrundlage.TabIndex = 0;
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie Preise neu kalkulieren";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(489, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Amazon Angebote Neu Preiskalkulation";
            this.cylatroDialogHeader1.TextImage = global::melveFen.Properties.Resources.Sonderpreise_48px;
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbModifikator);
            this.groupBox2.Location = new System.Drawing.Point(170, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(152, 53);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Modifikation";
            // 
            // cbModifikator
            // 
            this.cbModifikator.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbModifikator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModifikator.Filter = null;
            this.cbModifikator.FormattingEnabled = true;
            this.cbModifikator.ItemHeight = 17;
            this.cbModifikator.Location = new System.Drawing.Point(6, 19);
            this.cbModifikator.Name = "cbModifikator";
            this.cbModifikator.Size = new System.Drawing.Size(136, 23);
            this.cbModifikator.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbWert);
            this.groupBox3.Location = new System.Drawing.Point(328, 56);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(152, 53);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Wert";
            // 
            // tbWert
            // 
            this.tbWert.Location = new System.Drawing.Point(6, 19);
            this.tbWert.Name = "tbWert";
            this.tbWert.Size = new System.Drawing.Size(140, 20);
            this.tbWert.TabIndex = 0;
            // 
            // AmazonAngeboteNeuPreiskalkulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 151);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(505, 189);
            this.MinimumSize = new System.Drawing.Size(505, 189);
            this.Name = "AmazonAngeboteNeuPreiskalkulation";
            this.Text = "Amazon Angebote Neu Preiskalkulation";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Code, der vom Designer verwaltet wird
    }
}
