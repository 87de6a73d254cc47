using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Ebay.Modules
{
    /// <summary>
    /// The return options of an eBay listing, at home and abroad, and the account's return policy that replaces them (in no
    /// file; written from the item form, which sets and reads these members, and its texts in <see cref="EbayResources"/>).
    /// The values are eBay's codes as the listing lists show them (ReturnsAccepted/ReturnsNotAccepted, Days_n); who pays the
    /// return shipping (Buyer/Seller) is chosen.
    /// </summary>
    public class EbayRueckgabeOptInklRahmenBdgUserControl : UserControl
    {
        private static readonly KeyValuePair<string, string>[] aAkzeptiert =
        {
            new KeyValuePair<string, string>(string.Empty, string.Empty),
            new KeyValuePair<string, string>("ReturnsAccepted", "Rückgabe akzeptiert"),
            new KeyValuePair<string, string>("ReturnsNotAccepted", "Rückgabe nicht akzeptiert"),
        };

        private static readonly KeyValuePair<string, string>[] aFrist =
        {
            new KeyValuePair<string, string>(string.Empty, string.Empty),
            new KeyValuePair<string, string>("Days_14", "14 Tage"),
            new KeyValuePair<string, string>("Days_30", "30 Tage"),
            new KeyValuePair<string, string>("Days_60", "60 Tage"),
        };

        private static readonly KeyValuePair<string, string>[] aVersandkosten =
        {
            new KeyValuePair<string, string>(string.Empty, string.Empty),
            new KeyValuePair<string, string>("Buyer", EbayResources.EbayRueckgabeHelper_GetShippingCostPaidByDescription_Käufer),
            new KeyValuePair<string, string>("Seller", EbayResources.EbayRueckgabeHelper_GetShippingCostPaidByDescription_Verkäufer),
        };

        private readonly ComboBox cmbRahmenbedingung = NeueAuswahl(null);
        private readonly ComboBox cmbAkzeptiert = NeueAuswahl(aAkzeptiert);
        private readonly ComboBox cmbFrist = NeueAuswahl(aFrist);
        private readonly ComboBox cmbVersandkosten = NeueAuswahl(aVersandkosten);
        private readonly ComboBox cmbInternationalAkzeptiert = NeueAuswahl(aAkzeptiert);
        private readonly ComboBox cmbInternationaleFrist = NeueAuswahl(aFrist);
        private readonly ComboBox cmbInternationaleVersandkosten = NeueAuswahl(aVersandkosten);

        public EbayRueckgabeOptInklRahmenBdgUserControl()
        {
            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true };
            tlp.Controls.Add(new Label { Text = EbayResources.EbayRueckgabeOptInklRahmenBdgUserControl_Label_Rahmenbedingung_Fuer_Rueckgabe, AutoSize = true }, 0, 0);
            tlp.Controls.Add(cmbRahmenbedingung, 1, 0);
            tlp.SetColumnSpan(cmbRahmenbedingung, 2);
            tlp.Controls.Add(new Label { Text = EbayResources.EbayRueckgabeOptInklRahmenBdgUserControl_Label_Rueckgabe_Akzeptiert, AutoSize = true }, 0, 1);
            tlp.Controls.Add(cmbAkzeptiert, 1, 1);
            tlp.Controls.Add(cmbInternationalAkzeptiert, 2, 1);
            tlp.Controls.Add(new Label { Text = EbayResources.EbayRueckgabeOptInklRahmenBdgUserControl_Label_Rueckgabefrist, AutoSize = true }, 0, 2);
            tlp.Controls.Add(cmbFrist, 1, 2);
            tlp.Controls.Add(cmbInternationaleFrist, 2, 2);
            tlp.Controls.Add(new Label { Text = EbayResources.EbayRueckgabeOptInklRahmenBdgUserControl_Label_Versandkosten_Uebernimmt, AutoSize = true }, 0, 3);
            tlp.Controls.Add(cmbVersandkosten, 1, 3);
            tlp.Controls.Add(cmbInternationaleVersandkosten, 2, 3);
            Controls.Add(tlp);
            // A return policy of the account replaces the single options.
            cmbRahmenbedingung.SelectedIndexChanged += (sender, e) => OptionenFreigeben();
        }

        private static ComboBox NeueAuswahl(KeyValuePair<string, string>[] aWerte)
        {
            var cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            if (aWerte != null)
            {
                cmb.DisplayMember = "Value";
                cmb.Items.AddRange(aWerte.Cast<object>().ToArray());
            }
            return cmb;
        }

        private static string Wert(ComboBox cmb) => cmb.SelectedItem is KeyValuePair<string, string> kvp ? kvp.Key : string.Empty;

        private static void Waehle(ComboBox cmb, string cWert)
        {
            cmb.SelectedIndex = cmb.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(kvp => kvp.Key == (cWert ?? string.Empty));
        }

        private void OptionenFreigeben()
        {
            bool bOhneRahmenbedingung = string.IsNullOrEmpty((cmbRahmenbedingung.SelectedItem as cylatroEbay_userprofile)?.ProfileID);
            foreach (ComboBox cmb in new[] { cmbAkzeptiert, cmbFrist, cmbVersandkosten, cmbInternationalAkzeptiert, cmbInternationaleFrist, cmbInternationaleVersandkosten })
                cmb.Enabled = bOhneRahmenbedingung;
        }

        /// <summary>The account's return policies to choose from (the first entry: none), with the listing's one chosen.</summary>
        public void SetUserProfiles(IEnumerable<cylatroEbay_userprofile> lProfile, string cProfileId)
        {
            cmbRahmenbedingung.Items.Clear();
            cmbRahmenbedingung.DisplayMember = "ProfileName";
            cmbRahmenbedingung.Items.Add(new cylatroEbay_userprofile { ProfileID = string.Empty, ProfileName = string.Empty });
            foreach (cylatroEbay_userprofile oProfil in lProfile)
            {
                cmbRahmenbedingung.Items.Add(oProfil);
                if (!string.IsNullOrEmpty(cProfileId) && oProfil.ProfileID == cProfileId)
                    cmbRahmenbedingung.SelectedItem = oProfil;
            }
            if (cmbRahmenbedingung.SelectedIndex < 0)
                cmbRahmenbedingung.SelectedIndex = 0;
            OptionenFreigeben();
        }

        /// <summary>The chosen return policy's id, read with the caller's reader of a policy box (empty: none).</summary>
        public string GetUserProfileId(Func<ComboBox, string> fProfileId)
        {
            return fProfileId(cmbRahmenbedingung);
        }

        public string Akzeptiert { get => Wert(cmbAkzeptiert); set => Waehle(cmbAkzeptiert, value); }

        public string Frist { get => Wert(cmbFrist); set => Waehle(cmbFrist, value); }

        public string Versandkosten { get => Wert(cmbVersandkosten); set => Waehle(cmbVersandkosten, value); }

        public string InternationalAkzeptiert { get => Wert(cmbInternationalAkzeptiert); set => Waehle(cmbInternationalAkzeptiert, value); }

        public string InternationaleFrist { get => Wert(cmbInternationaleFrist); set => Waehle(cmbInternationaleFrist, value); }

        public string InternationaleVersandkosten { get => Wert(cmbInternationaleVersandkosten); set => Waehle(cmbInternationaleVersandkosten, value); }

        public int SelectedIndexFrist { get => cmbFrist.SelectedIndex; set => cmbFrist.SelectedIndex = value; }

        public int SelectedIndexVersandkosten { get => cmbVersandkosten.SelectedIndex; set => cmbVersandkosten.SelectedIndex = value; }
    }
}
