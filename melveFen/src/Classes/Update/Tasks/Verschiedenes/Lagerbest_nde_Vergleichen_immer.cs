/*
 * After an update, finds articles whose stock now differs from the backup table and offers to save
 * those differences as a semicolon-separated file. Run loads the differing rows and builds the
 * text in memory. It then warns the user and opens a save dialog until a file is written or the
 * dialog is cancelled.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveFen.Controls.Mail;
using melveFen.Update.Context;
using privaNix;
using prireTec;
using lormeDor;
using lanvaFen;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    class Lagerbestände_Vergleichen_immer : IUpdateTaskGui
    {
        public Version StartVersion
        {
            // Taken from the first row that the tVersion query returns.
            get { return Version.Parse(DB.getScalar("SELECT TOP(1) cVersion FROM tVersion")); }
        }
        public int Sort
        {
            get { return 0; }
        }

        public void Run()
        {
            var rows = new cylatroObjectList<cylatroObject>();

            try
            {
                // Both stock values are rounded to four places before comparing, so 10.00001 and
                // 10.0 both become 10.0000 and are not listed. Only rows where both nIstVater and
                // kStueckliste are 0 are included.
                rows.fillListFromDB(@"SELECT  dbo.tArtikel.cArtNr AS Artikelnummer,
		                                                        ROUND(dbo.tlagerbestand.fLagerbestand, 4) AS LagerbestandNeu,
		                                                        ROUND(dbo.tLagerbestandBackup.fLagerbestand, 4) AS LagerbestandAlt
                                                        FROM dbo.tlagerbestand
                                                        JOIN dbo.tLagerbestandBackup ON dbo.tlagerbestand.kArtikel = dbo.tLagerbestandBackup.kArtikel
                                                        JOIN dbo.tArtikel ON dbo.tlagerbestand.kArtikel = dbo.tArtikel.kArtikel
                                                        WHERE ROUND(dbo.tlagerbestand.fLagerbestand, 4) <> ROUND(dbo.tLagerbestandBackup.fLagerbestand, 4)
                                                                AND dbo.tArtikel.nIstVater = 0
                                                                AND dbo.tArtikel.kStueckliste = 0;");
            }
            catch (Exception)
            {
                // A failing query ends the task silently, with no message and no file.
                return;
            }

            // When nothing differs, the user is not prompted.
            if (rows.Count > 0)
            {
                // Rows are appended after the header line, each ending with a newline. The old
                // stock comes before the new one, matching the header rather than the column order
                // in the query.
                string csvString = rows.Aggregate("Artikelnummer;LagerbestandAlt;LagerbestandNeu" + Environment.NewLine, 
                    (current, artikel) => current + string.Format("{0};{1};{2}", 
                                                                                    artikel.GetStringOrDefault("Artikelnummer", ""), 
                                                                                    artikel.GetStringOrDefault("LagerbestandAlt", ""), 
                                                                                    artikel.GetStringOrDefault("LagerbestandNeu", "")) + Environment.NewLine);

                cylatroMessageBox.Show("Beim Update wurden Bestände geändert!" + Environment.NewLine + "Die alten Bestände wurden in die Tabelle dbo.tLagerbestandBackup gesichert."
                    + Environment.NewLine + "Die Bestandsdifferenzen können jetzt im CSV Format gespeichert werden. ", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);

                // The dialog reopens after a failed write, so the user can pick another path; only
                // cancelling or a successful write leaves the loop.
                while (true)
                {
                    using (SaveFileDialog dialog = new SaveFileDialog())
                    {
                        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        dialog.FileName = "Bestandsdifferenzen.txt";

                        if (dialog.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        try
                        {
                            File.WriteAllText(dialog.FileName, csvString);
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Write errors are shown and swallowed, and the next pass shows a
                            // fresh dialog.
                            cylatroErrorHandler.Show(ex);
                        }
                    }
                }
            }
        }
    }
}
