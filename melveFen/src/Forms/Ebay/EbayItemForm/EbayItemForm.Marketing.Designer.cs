using System.Windows.Forms;
using melveFen.Forms.Ebay.EbayItemForm.Resources;

namespace melveFen.Forms.Ebay.EbayItemForm
{
    public partial class EbayItemForm
    {
        /// <summary>
        /// The variations tab's header, selection and action rows and the marketing tab (the designer parts create these
        /// controls and call this part, which no file holds; laid out plainly, texts from the form's resources).
        /// </summary>
        private void InitializeComponentPart5()
        {
            tlpVariationsHeader.AutoSize = true;
            tlpVariationsHeader.ColumnCount = 2;
            tlpVariationsHeader.Dock = DockStyle.Fill;
            tlpVariationsHeader.Name = "tlpVariationsHeader";
            cylatroLabel42.AutoSize = true;
            cylatroLabel42.Name = "cylatroLabel42";
            cylatroLabel42.Text = EbayItemFormResources.EbayItemForm_Label_Variationsbilder_Bei_Auswahl_Anzeigen;
            cmbVariations.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVariations.Name = "cmbVariations";
            cmbVariations.Width = 200;
            tlpVariationsHeader.Controls.Add(cylatroLabel42, 0, 0);
            tlpVariationsHeader.Controls.Add(cmbVariations, 1, 0);

            lvVariations.Dock = DockStyle.Fill;
            lvVariations.Name = "lvVariations";
            lvVariations.CYLATROCheckBoxes = true;

            flpVariationsSelection.AutoSize = true;
            flpVariationsSelection.Dock = DockStyle.Fill;
            flpVariationsSelection.Name = "flpVariationsSelection";
            btnSelectAllVariations.Text = EbayItemFormResources.EbayItemForm_Button_Alle_Markieren;
            btnCheckAllVariations.Text = EbayItemFormResources.EbayItemForm_Button_Alle_Anhaken;
            btnUncheckAllVariations.Text = EbayItemFormResources.EbayItemForm_Button_Alle_Abhaken;
            foreach (Button btn in new[] { btnSelectAllVariations, btnCheckAllVariations, btnUncheckAllVariations })
            {
                btn.AutoSize = true;
                flpVariationsSelection.Controls.Add(btn);
            }

            tlpVariationsActions.AutoSize = true;
            tlpVariationsActions.ColumnCount = 2;
            tlpVariationsActions.Dock = DockStyle.Fill;
            tlpVariationsActions.Name = "tlpVariationsActions";
            btnSetzeKaufpreis.Text = EbayItemFormResources.EbayItemForm_Button_Setze_Kaufpreis;
            btnSetzeAnzahlZuEbay.Text = EbayItemFormResources.EbayItemForm_Button_Setze_Anzahl_Zu_Ebay;
            btnSetzeMaximaleMenge.Text = EbayItemFormResources.EbayItemForm_Button_Setze_Maximale_Menge;
            btnSetzeMinimaleMenge.Text = EbayItemFormResources.EbayItemForm_Button_Setze_Minimale_MEnge;
            btnSetzeAbweichendeEAN.Text = EbayItemFormResources.EbayItemForm_Button_Setze_Abweichende_EAN;
            btnSetzeStreichpreis.Text = melveFen.Forms.Ebay.Resources.EbayResources.EbayItemForm_EbayItemForm_Streichpreis;
            btnSetzeStreichpreisTyp.Text = melveFen.Forms.Ebay.Resources.EbayResources.EbayItemForm_EbayItemForm_Streichpreis_Typ;
            cmbSetzeStreichpreisTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            Control[][] aZeilen =
            {
                new Control[] { tbSetzeKaufpreis, btnSetzeKaufpreis },
                new Control[] { tbSetzeAnzahlZuEbay, btnSetzeAnzahlZuEbay },
                new Control[] { tbSetzeMaximaleMenge, btnSetzeMaximaleMenge },
                new Control[] { tbSetzeMinimaleMenge, btnSetzeMinimaleMenge },
                new Control[] { tbSetzeAbweichendeEAN, btnSetzeAbweichendeEAN },
                new Control[] { tbSetzeStreichpreis, btnSetzeStreichpreis },
                new Control[] { cmbSetzeStreichpreisTyp, btnSetzeStreichpreisTyp },
            };
            for (int i = 0; i < aZeilen.Length; i++)
            {
                aZeilen[i][0].Width = 120;
                ((Button)aZeilen[i][1]).AutoSize = true;
                tlpVariationsActions.Controls.Add(aZeilen[i][0], 0, i);
                tlpVariationsActions.Controls.Add(aZeilen[i][1], 1, i);
            }
            btnSetzeKaufpreis.Click += (sender, e) => SetzeBeiVariationen(cOverfillPriceToBuy, tbSetzeKaufpreis.Text);
            btnSetzeAnzahlZuEbay.Click += (sender, e) => SetzeBeiVariationen(cOverfillCountToEbay, tbSetzeAnzahlZuEbay.Text);
            btnSetzeMaximaleMenge.Click += (sender, e) => SetzeBeiVariationen(cOverfillMaxQuantity, tbSetzeMaximaleMenge.Text);
            btnSetzeMinimaleMenge.Click += (sender, e) => SetzeBeiVariationen(cOverfillMinQuantity, tbSetzeMinimaleMenge.Text);
            btnSetzeAbweichendeEAN.Click += (sender, e) => SetzeBeiVariationen(cOverfillEan, tbSetzeAbweichendeEAN.Text);
            btnSetzeStreichpreis.Click += (sender, e) => SetzeBeiVariationen(cOverfillCrossPrice, tbSetzeStreichpreis.Text);
            btnSetzeStreichpreisTyp.Click += (sender, e) => SetzeBeiVariationen(cOverfillCrossPriceType, cmbSetzeStreichpreisTyp.SelectedItem is System.Collections.Generic.KeyValuePair<string, string> kvp ? kvp.Value : string.Empty);
            btnSelectAllVariations.Click += (sender, e) => { foreach (ListViewItem oItem in lvVariations.Items) oItem.Selected = true; };
            btnCheckAllVariations.Click += (sender, e) => HakeVariationenAn(true);
            btnUncheckAllVariations.Click += (sender, e) => HakeVariationenAn(false);

            tpMarketing.Controls.Add(gbNegotiation);
            tpMarketing.Name = "tpMarketing";
            tpMarketing.Text = EbayItemFormResources.EbayItemForm_Negotiation_TabPage_Header;
            gbNegotiation.Dock = DockStyle.Fill;
            gbNegotiation.Name = "gbNegotiation";
            gbNegotiation.Text = EbayItemFormResources.EbayItemForm_Negotiation_GroupBox_Header;
            gbNegotiation.Controls.Add(tableLayoutPanel1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 1);
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            lblNegotiationAuto.Text = EbayItemFormResources.EbayItemForm_Negotiation_Label_AutomatischVersenden;
            lblNegotiationGlobalSettingsOverride.Text = EbayItemFormResources.EbayItemForm_Negotiation_Label_AngebotsIndividuelleEinstellungen;
            tableLayoutPanel2.Controls.Add(cbNegotiationAuto, 0, 0);
            tableLayoutPanel2.Controls.Add(lblNegotiationAuto, 1, 0);
            tableLayoutPanel2.Controls.Add(pbNegotiationAutomateTooltip, 2, 0);
            tableLayoutPanel2.Controls.Add(lblNegotiationGlobalSettingsOverride, 1, 1);
            tableLayoutPanel2.Controls.Add(pbNegotiationGlobalSettingsOverrideTooltip, 2, 1);
            tableLayoutPanel2.Controls.Add(lblNegotiationsGlobalSettingsActive, 1, 2);
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 3;
            lblNegotiationRebate.Text = EbayItemFormResources.EbayItemForm_Negotiation_Label_Rabatt;
            rbNegotiationPercentageRebate.Text = EbayItemFormResources.EbayItemForm_Negotiation_RadioBox_Prozentual;
            rbNegotiationAbsoluteRebate.Text = EbayItemFormResources.EbayItemForm_Negotiation_RadioBox_Absolut;
            lblNegotiationRebateAmountItems.Text = EbayItemFormResources.EbayItemForm_Negotiation_Label_RabattMenge;
            lblNegotiationMessageOptional.Text = EbayItemFormResources.EbayItemForm_Negotiation_Label_NachrichtOptional;
            lblNegotiationMessageCharsLeft.Text = EbayItemFormResources.EbayItemForm_Negotiation_Label_ZeichenUebrig;
            tableLayoutPanel4.Controls.Add(lblNegotiationRebate, 0, 0);
            tableLayoutPanel4.Controls.Add(rbNegotiationPercentageRebate, 0, 1);
            tableLayoutPanel4.Controls.Add(tbNegotiationPercentageRebate, 1, 1);
            tableLayoutPanel4.Controls.Add(lblNegotiationPercentageRebateCalc, 2, 1);
            tableLayoutPanel4.Controls.Add(rbNegotiationAbsoluteRebate, 0, 2);
            tableLayoutPanel4.Controls.Add(tbNegotiationAbsoluteRebate, 1, 2);
            tableLayoutPanel4.Controls.Add(lblNegotiationAbsoluteRebateCurrency, 2, 2);
            tableLayoutPanel4.Controls.Add(lblNegotiationRebateAmountItems, 0, 3);
            tableLayoutPanel4.Controls.Add(tbNegotiationRebateAmountItems, 1, 3);
            tableLayoutPanel4.Controls.Add(lblNegotiationRebateAmountItemsCalc, 2, 3);
            tableLayoutPanel4.Controls.Add(lblNegotiationMessageOptional, 0, 4);
            tableLayoutPanel4.Controls.Add(tbNegotiationMessageOptionalText, 1, 4);
            tableLayoutPanel4.Controls.Add(lblNegotiationMessageCharsLeft, 2, 4);
        }
    }
}
