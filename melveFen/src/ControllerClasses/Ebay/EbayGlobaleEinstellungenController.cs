/*
 * Shows the global eBay settings dialog modally and saves its settings object only when the user
 * confirms with OK. Run attaches a hint message for when the form appears and a handler for the
 * synchronisation-lock delete button, then binds the settings record with key 1 before showing the
 * form. Everything is wired before ShowDialog because that call blocks until the form closes, and
 * the using block disposes the form afterwards.
 */
namespace melveFen.ControllerClasses.Ebay
{
    using System;
    using System.Windows.Forms;
    using melveFen.Forms.Ebay.GlobaleEinstellungen;
    using prireTec;
    using prireTec.Attributes;
    using prireTec.classes.solsaTec;
    using privaNix;

    public static class EbayGlobaleEinstellungenController
    {
        #region Methods

        #region Public Methods

        [TesterVisible]
        public static void Run()
        {
            using (EbayGlobaleEinstellungenForm ebayGlobaleEinstellungenForm = new EbayGlobaleEinstellungenForm())
            {
                ebayGlobaleEinstellungenForm.Shown += delegate {cylatroMessageBox.ShowUserMessageBox("Hinweis für Benutzer, die die Funktionalitäten vermissen, die es bis einschließlich Wawi-Version 23 noch in diesem Dialog gab: diese Funktionalitäten werden ab sofort durch die globalen eBay-Angebotsvorlagen abgedeckt.", "CYLATRO-Wawi", ""); };
                InitializeSynchroSperre(ebayGlobaleEinstellungenForm);
                cylatroEbay_einstellungen ebayEinstellungen = InitializeDataSource(ebayGlobaleEinstellungenForm);
                ShowDialog(ebayGlobaleEinstellungenForm, ebayEinstellungen);
            }
        }

        #endregion Public Methods

        #region Private Methods

        private static void ShowDialog(EbayGlobaleEinstellungenForm ebayGlobaleEinstellungenForm, cylatroEbay_einstellungen ebayEinstellungen)
        {
            // Save runs only on DialogResult.OK; any other result returns without this method
            // writing anything.
            if (ebayGlobaleEinstellungenForm.ShowDialog() == DialogResult.OK)
            {
                ebayEinstellungen.Save();
            }
        }

        private static cylatroEbay_einstellungen InitializeDataSource(EbayGlobaleEinstellungenForm ebayGlobaleEinstellungenForm)
        {
            // If the loaded object reports key 0, it is replaced by a fresh object with key 1, so
            // the form is always bound to an object whose key is 1.
            cylatroEbay_einstellungen ebayEinstellungen = new cylatroEbay_einstellungen(1);
            if (ebayEinstellungen.kEbayEinstellungen == 0)
            {
                ebayEinstellungen = new cylatroEbay_einstellungen {kEbayEinstellungen = 1};
            }
            ebayGlobaleEinstellungenForm.DataSource = ebayEinstellungen;
            return ebayEinstellungen;
        }

        private static void InitializeSynchroSperre(EbayGlobaleEinstellungenForm ebayGlobaleEinstellungenForm)
        {
            // The button handler asks for confirmation first; on Cancel nothing happens.
            ebayGlobaleEinstellungenForm.ButtonSynchroSperreLoeschenClicked += delegate
{
               if (cylatroMessageBox.Show(
                    "eBay-Synchronisationssperre wirklich entfernen? \r\n\r\nWichtig hierbei ist, dass kein anderer Rechner gerade eine eBay-Synchronisation durchführt!",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // Lösche aus ebay_synch
                    DB.executeCommandSQL(string.Format("DELETE {0}", ("[ebay_synch]")));
                    cylatroMessageBox.Show("eBay-Synchronisationssperre entfernt.",
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Asterisk,
                                                       MessageBoxDefaultButton.Button1);
                }
            };
        }


        #endregion Private Methods

        #endregion Methods
    }
}
