/*
 * Migrates the warehouse-place table in place once the dialog is shown, working through its keys
 * in windows of 1000. The Shown handler reads the key range and row count, then sizes the progress
 * bar to the number of windows. For each window it saves the rows to a temp table, updates
 * fBestand from tWarenlagerbestand, deletes the rows and reinserts them with their original keys.
 * All work runs on the UI thread, with DoEvents keeping the dialog painted, and the dialog closes
 * with OK when the loop ends.
 */
using System;
using System.Windows.Forms;
using prireTec;

namespace melveFen.Forms.DBTools
{
    public partial class DBWarenLagerMigrationTriggerAusloesen : talteNor.cylatroForm.cylatroForm
    {
        public DBWarenLagerMigrationTriggerAusloesen()
        {
            // Must run before HelpUrl is set, because the designer code sets HelpUrl to an empty
            // string.
            InitializeComponent();

            this.dlgHeader.HelpUrl = @"http://wiki.example/index.php/Datenbank_konvertieren_9.2+-_9.3.0";
        }

        private void DBWarenLagerMigrationTriggerAusloesen_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the blocking database work starts.
            Application.DoEvents();

            progressBar.Minimum = 0;
            progressBar.Value = 0;

            prireTec.cylatroObject jCount = new prireTec.cylatroObject();
            jCount.fillFromDB(string.Format("select max(kwarenlagerplatz) as iMax, min(kwarenlagerplatz) as iMin, count(*) as iCount from twarenlagerplatz"), true);

            // The subtraction and the division are integer operations, so the fraction is dropped
            // before the conversion to double. Example: min 1 and max 2500 give 2499 / 1000 = 2
            // steps.
            double steps = (jCount.getInt("iMax", false) - jCount.getInt("iMin", false)) / 1000;

            // The count shown is the number of rows in twarenlagerplatz.
            label1.Text = string.Format("Anzahl Warenlagerplätze: {0}", jCount.get("iCount", true));

            progressBar.Minimum = 0;
            progressBar.Value = 0;
            // One more than steps equals the number of loop passes, so Value never exceeds
            // Maximum. With min 1 and max 2500, the loop runs for i = 1, 1001 and 2001, and
            // Maximum is 3.
            progressBar.Maximum = (int)steps + 1;

            // BETWEEN includes both ends, so each window ends one key before the next window's
            // first key. Example: 1..1000 then 1001..2000, so each key is handled once.
            for (int i = jCount.getInt("iMin", false); i <= jCount.getInt("iMax", false); i += 1000)
            {
                progressBar.Value += 1;
                // Repaints the bar and label between windows, because each SQL batch blocks the UI
                // thread.
                Application.DoEvents();

                // Placeholders {0} and {1} are the window bounds i and i + 999. IDENTITY_INSERT
                // lets the saved rows go back in with their kWarenlagerPlatz values, so keys are
                // unchanged after the delete.
                String SQL = string.Format(@"create table #tmpsave (
                                                kWarenlagerPlatz	int NOT NULL,
	                                            kWarenLager	int NOT NULL,
	                                            cLagerPlatz	nvarchar(50) NOT NULL,
	                                            cISO	nvarchar(20),
	                                            dZulauf	datetime,
	                                            dLetzteAenderung	datetime,
	                                            ndx	int,
	                                            posx	int,
	                                            posy	int,
	                                            posz	int,
	                                            width	int,
	                                            height	int,
	                                            color	int,
	                                            lager_posx	float,
	                                            lager_posy	float,
	                                            lager_posz	float,
	                                            lager_width	float,
	                                            lager_height	float,
	                                            lager_color	int,
	                                            lagerImage	VARBINARY(MAX),
                                                primary key (kWarenlagerPlatz))

	                                            insert into #tmpsave (kWarenlagerPlatz, kWarenLager, cLagerPlatz, cISO, dZulauf, dLetzteAenderung, ndx, posx, posy, posz, width, height, color, lager_posx, lager_posy, lager_posz, lager_width, lager_height, lager_color, lagerImage)
  	                                                select kWarenlagerPlatz, kWarenLager, cLagerPlatz, cISO, dZulauf, dLetzteAenderung, ndx, posx, posy, posz, width, height, color, lager_posx, lager_posy, lager_posz, lager_width, lager_height, lager_color, lagerImage from twarenlagerplatz where kWarenLagerPlatz between {0} and {1}

	                                            update tWarenlagerPlatz SET tWarenlagerPlatz.fBestand = tWarenlagerbestand.fBestand from tWarenlagerPlatz INNER JOIN tWarenlagerbestand ON  tWarenlagerbestand.kWarenlagerPlatz = tWarenlagerPlatz.kWarenlagerPlatz where tWarenlagerPlatz.kWarenlagerPlatz between {0} and {1}

	                                            delete from tWarenlagerplatz where kWarenlagerPlatz between {0} and {1}

	                                            SET IDENTITY_INSERT tWarenlagerplatz ON;
	                                                insert into tWarenlagerplatz (kWarenlagerPlatz, kWarenLager, cLagerPlatz, cISO, dZulauf, dLetzteAenderung, ndx, posx, posy, posz, width, height, color, lager_posx, lager_posy, lager_posz, lager_width, lager_height, lager_color, lagerImage)
  	                                                select kWarenlagerPlatz, kWarenLager, cLagerPlatz, cISO, dZulauf, dLetzteAenderung, ndx, posx, posy, posz, width, height, color, lager_posx, lager_posy, lager_posz, lager_width, lager_height, lager_color, lagerImage from #tmpsave
	                                            SET IDENTITY_INSERT tWarenlagerplatz OFF;", i, i + 999);

                prireTec.DB.executeLongRunningCommandSQL(SQL);
            }

            // Set only after the last window's batch has returned, then the dialog closes itself.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
