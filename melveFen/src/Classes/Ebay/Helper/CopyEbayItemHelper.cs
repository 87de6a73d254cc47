using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.CopyEbayItem;
using melveFen.Forms.Ebay.Resources;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using prireTec.classes.solsaTec;
using privaNix;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Classes.Ebay.Helper
{
    /// <summary>
    /// Copies eBay templates (ebay_item) onto articles through spCopyEbayItem: a copied template onto one article, or the
    /// global templates onto each of several articles. The settings of the new templates (where their item specifics come
    /// from, whether the section "Angebot automatisch einstellen" is taken over) are asked with <see cref="CopyEbayItemForm"/>:
    /// once for all target articles while its footer's box stays ticked, else again for each of them.
    /// </summary>
    public static class CopyEbayItemHelper
    {
        /// <summary>
        /// Copies the template onto the article and returns the key of the new template; 0 when the user cancelled the
        /// settings or nothing was copied.
        /// </summary>
        public static int CopyEbayItem(int kItemOld, int kArtikelNew)
        {
            CopyEbayItemSettings oSettings = FrageEinstellungen(null, null);
            if (oSettings.AbortedByUser)
            {
                cylatroMessageBox.Show(EbayResources.CopyEbayItemHelper_CopyEbayItem_Der_Vorgang_wurde_vom_Benutzer_abgebrochen_, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            return Kopiere(kItemOld, kArtikelNew, oSettings);
        }

        /// <summary>
        /// Creates the templates of the articles of the category from the global templates; returns how many were created.
        /// </summary>
        public static int ErstelleVorlageAusGlobal(int kKategorie)
        {
            DataTable oArtikel = DB.getDataRows("SELECT kArtikel FROM dbo.tKategorieArtikel WHERE kKategorie = @kKategorie ORDER BY kArtikel",
                new pelriTix("@kKategorie", kKategorie));
            return ErstelleVorlageAusGlobal(oArtikel.Rows.Cast<DataRow>().Select(oRow => System.Convert.ToInt32(oRow["kArtikel"])).ToList());
        }

        /// <summary>
        /// Creates, for each article, a template from every global template (Type 'G', not deleted); returns how many were
        /// created. A cancel of the settings stops before the article it was asked for.
        /// </summary>
        public static int ErstelleVorlageAusGlobal(IEnumerable<int> lArtikel)
        {
            List<int> lGlobaleVorlagen = DB.getDataRows("SELECT kItem FROM dbo.ebay_item WHERE Type = 'G' AND Status <> 88 ORDER BY kItem")
                .Rows.Cast<DataRow>().Select(oRow => System.Convert.ToInt32(oRow["kItem"])).ToList();
            int nErstellt = 0;
            CopyEbayItemSettings oSettings = null;
            foreach (int kArtikel in lArtikel)
            {
                oSettings = FrageEinstellungen(oSettings, EbayResources.CopyEbayItemHelper_ErstelleVorlageAusGlobal_eBay_Vorlagen_und_Angebote_erstellen);
                if (oSettings.AbortedByUser)
                {
                    cylatroMessageBox.Show(EbayResources.CopyEbayItemHelper_CopyEbayItem_Der_Vorgang_wurde_vom_Benutzer_abgebrochen_, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }

                nErstellt += lGlobaleVorlagen.Count(kItem => Kopiere(kItem, kArtikel, oSettings) > 0);
            }

            return nErstellt;
        }

        /// <summary>
        /// The settings for the next target article: the previous ones while they hold for all, else asked with the dialog.
        /// </summary>
        private static CopyEbayItemSettings FrageEinstellungen(CopyEbayItemSettings oVorige, string cTitel)
        {
            if (oVorige != null && oVorige.DoNotAsk)
            {
                return oVorige;
            }

            var oSettings = new CopyEbayItemSettings();
            using (var oForm = new CopyEbayItemForm { DataSource = oSettings })
            {
                if (cTitel != null)
                {
                    oForm.Text = cTitel;
                }

                // The form's confirm button ("Vorlagen erstellen") is a custom footer button, which the footer leaves
                // without a result; it confirms the settings.
                oForm.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.Custom).DialogResult = DialogResult.OK;
                oSettings.AbortedByUser = oForm.ShowDialog() != DialogResult.OK;
            }

            return oSettings;
        }

        /// <summary>
        /// Copies in the tax zone of the logged-in user, as the sync does (nothing without one); without the section
        /// "Angebot automatisch einstellen" the copy does not list itself.
        /// </summary>
        private static int Kopiere(int kItem, int kArtikel, CopyEbayItemSettings oSettings)
        {
            int kSteuerzone = BenutzerManager.Current.AngemeldeterBenutzer.Steuerzone.kSteuerzone;
            if (kItem <= 0 || kArtikel <= 0 || kSteuerzone <= 0)
            {
                return 0;
            }

            int? kItemNeu = 0;
            StoredProcedures.spCopyEbayItem(kItem, kArtikel, kSteuerzone, (int)oSettings.CopyEbaySpecificsMode, ref kItemNeu);
            int kNeu = kItemNeu.GetValueOrDefault();
            if (kNeu > 0 && !oSettings.ActivateAutoUpload)
            {
                DB.executeCommandSQL("UPDATE dbo.ebay_item SET nAutomatischEinstellen = 0, nSchwelleAutomatischEinstellen = NULL WHERE kItem = @kItem",
                    new pelriTix("@kItem", kNeu));
            }

            return kNeu;
        }

        /// <summary>
        /// True for an ended listing that eBay can list again: it was on eBay, so it has an eBay number to relist.
        /// </summary>
        public static bool IstWiedereinstellbar(EbayAngebotBase angebot)
        {
            return angebot.StatusInfo.RawState == EbayAngebotsRawState.NichtLaufend && !string.IsNullOrEmpty(angebot.ItemId);
        }
    }
}
