/*
 * Shows the eBay listing import settings dialog and reports whether the user closed it with OK.
 * The two Run methods differ in what the dialog edits. The static Run hands the caller's settings
 * object to the dialog directly. It also adds a warning for the overwrite-existing-stock option.
 * The instance Run gives the dialog a separate object and copies the result back into the caller's
 * settings only after OK.
 */
using System.Collections.Generic;
using melveFen.Forms.Ebay.EbayLeecher.Einstellungen;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.EbayLeecher.Einstellungen
{
    public class EbayLeecherEinstellungenController
    {
        public static bool Run(EbayLeecherEinstellungen dataSource, List<cylatroWarenlager> warenlagerList)
        {
            using (var ebayLeecherEinstellungenDialog = new EbayLeecherEinstellungenDialog(dataSource, warenlagerList))
            {
                // The handler reads the dialog's current style rather than the event args. The
                // warning therefore appears only when the change leaves the style at
                // Ueberschreiben, not when the option is turned off.
                ebayLeecherEinstellungenDialog.BestaendeExistierendUeberschreibenCheckedChanged.Run += new System.EventHandler<System.EventArgs>(delegate(object c, System.EventArgs e)
                {
                    if (ebayLeecherEinstellungenDialog.BestaendeExistierendProcessStyle ==
                        EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Ueberschreiben
                        )
                    {
                        // The German text warns that overwriting the stock permanently loses stock
                        // settings such as minimum stock and optimal stock, and asks whether to
                        // continue.
                        cylatroMessageBox.ShowUserMessageBox(
                            "Achtung",
                            "Wenn sie den Lagerbestand überschreiben, gehen sämtliche Einstellungen unwiederruflich verloren (wie z.b. Mindestbestand, optimaler Bestand, Prüfbestandansammlung, usw)\nWollen Sie fortfahren?",
                            "");
                    }
                });

                // Returning inside the using block still disposes the dialog. Any result other
                // than OK, such as Cancel or closing the window, gives false.
                return ebayLeecherEinstellungenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Opens the settings on the tab (the listing import's footer button); OK takes the dialog's values into
        /// <paramref name="dataSource"/>, which the import keeps for the user when it closes. <paramref name="owner"/> is the
        /// window the dialog opens over (none: the active one).
        /// </summary>
        public bool Run(EbayLeecherEinstellungen dataSource, List<cylatroWarenlager> warenlagerList, EbayLeecherEinstellungenDialog.TabPage tabPage, System.Windows.Forms.IWin32Window owner)
        {
            // The dialog gets bearbeitet, never dataSource, so nothing the user changes reaches
            // the caller's object before OK.
            var bearbeitet = new EbayLeecherEinstellungen();
            bearbeitet.FillFromEbayLeecherEinstellungen(dataSource);
            using (var ebayLeecherEinstellungenDialog = new EbayLeecherEinstellungenDialog(bearbeitet, warenlagerList) { SelectedTabPage = tabPage })
            {
                if (ebayLeecherEinstellungenDialog.ShowDialog(owner) != System.Windows.Forms.DialogResult.OK)
                {
                    // Returning here leaves dataSource exactly as it was, because only bearbeitet
                    // went to the dialog.
                    return false;
                }
            }
            // This runs after the using block, so the dialog is already disposed and only the
            // edited object is needed.
            dataSource.FillFromEbayLeecherEinstellungen(bearbeitet);
            return true;
        }
    }
}
