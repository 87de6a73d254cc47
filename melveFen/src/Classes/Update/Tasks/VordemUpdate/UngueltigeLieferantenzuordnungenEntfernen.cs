/*
 * Pre-update step that removes supplier-article rows whose gross or net purchase price is above
 * 10,000,000. It first reads the affected rows together with article number and supplier name. If
 * that query throws, the step ends silently and nothing is deleted. When rows exist, it builds
 * semicolon-separated text from them, warns the user, deletes the rows and then offers a save
 * dialog so the list can be kept.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    class UngültigeLieferantenzuordnungenEntfernen : IPreUpdateTask
    {
        public int Sort
        {
            get { return 2; }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, nint ownerHandle)
        {
            var ungültigeLieferantenzuordnungen = new cylatroObjectList<cylatroObject>();
            try
            {
                // The inner joins list only rows whose article and supplier both exist. The DELETE
                // below uses the same joins and filter, so it targets the rows shown here.
                ungültigeLieferantenzuordnungen.fillListFromDB(@"
                                        SELECT	dbo.tArtikel.cArtNr AS Artikelnummer,
			                                    dbo.tlieferant.cFirma AS Lieferant,
			                                    dbo.tliefartikel.fEKBrutto AS EinkaufspreisBrutto,
			                                    dbo.tliefartikel.fEKNetto AS EinkaufspreisNetto
	                                    FROM dbo.tliefartikel
	                                    JOIN dbo.tArtikel ON dbo.tliefartikel.tArtikel_kArtikel = dbo.tArtikel.kArtikel
	                                    JOIN dbo.tlieferant ON dbo.tliefartikel.tLieferant_kLieferant = dbo.tlieferant.kLieferant
	                                    WHERE 	dbo.tliefartikel.fEKBrutto > 10000000 
			                                    OR dbo.tliefartikel.fEKNetto > 10000000;");
            }
            catch (Exception)
            {
                return;
            }

            if (ungültigeLieferantenzuordnungen.Count > 0)
            {
                // Starts with a header line and appends one line per row, each ending with a
                // newline, so two rows give three lines. Fields are joined with semicolons without
                // quoting, and missing fields become empty strings.
                var csvInhalt = ungültigeLieferantenzuordnungen.Aggregate("Artikelnummer;Lieferant;EinkaufspreisBrutto;EinkaufspreisNetto" + Environment.NewLine,
                                                                          (current, lieferantenzuordnung) =>
                                                                          current + string.Format("{0};{1};{2};{3}",
                                                                                                   lieferantenzuordnung.GetStringOrDefault("Artikelnummer", ""),
                                                                                                   lieferantenzuordnung.GetStringOrDefault("Lieferant", ""),
                                                                                                   lieferantenzuordnung.GetStringOrDefault("EinkaufspreisBrutto", ""),
                                                                                                   lieferantenzuordnung.GetStringOrDefault("EinkaufspreisNetto", "")) + Environment.NewLine);

                cylatroMessageBox.Show("Für das Update werden ungültige Lieferantenzuordnungen (ungültige Einkaufspreise) entfernt!" + Environment.NewLine + "Die ungültigen Zuordungen können jetzt im CSV Format gespeichert werden. ",
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);


                // The rows are deleted before the save dialog opens, so cancelling the dialog
                // leaves them deleted and the list unsaved.
                DB.executeLongRunningCommandSQL(@"
                                    DELETE dbo.tliefartikel
	                                FROM dbo.tliefartikel
	                                JOIN dbo.tArtikel ON dbo.tliefartikel.tArtikel_kArtikel = dbo.tArtikel.kArtikel
	                                JOIN dbo.tlieferant ON dbo.tliefartikel.tLieferant_kLieferant = dbo.tlieferant.kLieferant
	                                WHERE 	dbo.tliefartikel.fEKBrutto > 10000000 
			                                OR dbo.tliefartikel.fEKNetto > 10000000;");

                // Repeats the save dialog until the file is written or the user cancels. A write
                // error is shown and the dialog opens again.
                while (true)
                {
                    //datei wählen
                    using (var saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        // The default name ends in .txt although the content is
                        // semicolon-separated text.
                        saveFileDialog.FileName = "Ungültige_Lieferantenzuordnungen.txt";
                        if (saveFileDialog.ShowDialog() != DialogResult.OK) break;
                        try
                        {
                            System.IO.File.WriteAllText(saveFileDialog.FileName, csvInhalt);
                            break;
                        }
                        catch (Exception ex)
                        {
                            cylatroErrorHandler.Show(ex);
                        }
                    }
                }
            }
        }
    }
}
