/*
 * Exports the invoice records returned by cylatroRechnungbackupList.FindAll as semicolon-separated
 * text and lets the user save it during the update. Nothing is shown when there are no records.
 * Otherwise a warning appears first, then a save dialog repeats until the file is written or the
 * user cancels, and any write error is reported before the dialog opens again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;
using lanvaFen.Linq;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    class DoppelteRechnungenEntfernen099976 : IUpdateTaskGui
    {
        public VersionCYLATRO StartVersion
        {
            get
            {
                return new VersionCYLATRO("0.0.9976");
            }
        }

        public int Sort => 0;

        public void Run()
        {
            var doubleRechnungen = cylatroRechnungbackupList.FindAll();
            if (!doubleRechnungen.Any())
            {
                return;
            }
            // Each row is prefixed by a newline rather than followed by one, so two records give
            // three lines (the header plus two rows) and no trailing line break.
            var fileContent = "cRechnungsnummer;cBestellnummer;Rechnungsdatum";
            foreach (var doubleRechnung in doubleRechnungen)
            {
                fileContent += Environment.NewLine;
                fileContent += doubleRechnung.cRechnungsNr + ";";
                // The order number is taken through FirstOrEmpty from the orders matching the
                // record's order key, and the date on the next line uses the current culture's
                // short date format.
                fileContent += cylatroBestellungList.FindByBestellung(doubleRechnung.tBestellung_kBestellung).FirstOrEmpty().cBestellNr + ";";
                fileContent += doubleRechnung.dErstellt.ToShortDateString();
            }
            cylatroMessageBox.Show("Beim Update wurden doppelte Rechnungen ermittelt!" + Environment.NewLine +
                "Diese wurden in die Tabelle tRechnungBackup migriert und können jetzt im CSV Format gespeichert werden.",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            // Cancelling the dialog ends the loop without saving, while a failed write keeps the
            // loop running so the user can choose another path.
            while (true)
            {
                using (var dlg = new SaveFileDialog())
                {
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    dlg.FileName = "Doppelte_Rechnungen.txt";
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            File.WriteAllText(dlg.FileName, fileContent);
                            break;
                        }
                        catch (Exception ex)
                        {
                            cylatroErrorHandler.Show(ex);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
    }
}
