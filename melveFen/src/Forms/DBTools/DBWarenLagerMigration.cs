/*
 * Migrates article stock from the old per-article stock fields into warehouse bookings, as a
 * fixed-size dialog run once by the user. doMigration first makes sure a warehouse and storage
 * location exist, creating a default main warehouse and location when none is found. It then walks
 * all articles in key ranges and, for each article, writes a goods-receipt entry and a manual
 * stock booking onto that location. Next it runs a stored procedure for every article number, and
 * finally records success in the options, offers a log of skipped articles and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveFen.Properties;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.DBTools
{
    public class DBWarenLagerMigration : talteNor.cylatroForm.cylatroForm
    {
        private string _user;
        private string _passwort;
        private string _server;
        private string _datenbank;
        /// <summary>
        /// Article list reused as a buffer and refilled from the database once per kArtikel key
        /// range in doMigration.
        /// </summary>
        readonly jallaZaList _oArtikelListMigration = new jallaZaList();


        #region Winform Designer

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Standard designer disposal: releases the component container only on explicit disposal,
        /// then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Warenlager \r\nMigrationsassistent";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(407, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.TextImage = global::melveFen.Properties.Resources.Wawi_Lager_Migrationsassistent;
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(290, 186);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Migration starten";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.migration_start);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Artikelanzahl: ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(191, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "lblArtikel";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(164, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Artikelanzahl mit Lagerbestand: ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(191, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "lblArtikel";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 186);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(257, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(15, 170);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(380, 13);
            this.lblProgress.TabIndex = 6;
            this.lblProgress.Text = "Bitte warten Sie.......";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(375, 57);
            this.label1.TabIndex = 7;
            this.label1.Text = "Dieser Assistent übernimmt die Lagerbestände der Artikel aus cylatro-Wawi 1.0 in das neue Lagerverwaltungssystem.\r\nAchtung: Eine spätere Ausbuchung eines Kundenauftrags kan" +
                "n zu Lagerbestandsfehlern führen!\r\nBitte führen Sie den Migrationsassistent nur einmal aus!";
            // 
            // DBWarenLagerMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 221);
            this.CloseOnEscape = false;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximumSize = new System.Drawing.Size(413, 249);
            this.MinimumSize = new System.Drawing.Size(413, 249);
            this.Name = "DBWarenLagerMigration";
            this.Text = "Warenlager Assistent";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private cylatroDialogHeader cylatroDialogHeader1;
        private Button button1;
        private Label label2;
        /// <summary>
        /// label3 and label14 receive the total article count and the count of articles with stock
        /// in the constructor.
        /// </summary>
        private Label label3;
        private Label label12;
        private Label label14;
        private ProgressBar progressBar1;
        private Label lblProgress;
        private Label label1;
        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DBWarenLagerMigration(string Server, string Datenbank, string User, string Passwort)
        {
            InitializeComponent();
            _server = Server;
            _datenbank = Datenbank;
            _user = User;
            _passwort = Passwort;
            // Both counts come from static properties on jallaZaList, so they are read once when
            // the dialog opens and are not refreshed afterwards.
            label3.Text = jallaZaList.CountAllItems.ToString();
            label14.Text = jallaZaList.CountAllWarehouseItems.ToString();
            // Only the minimum and value are reset here; doMigration sets the maximum before it
            // advances the bar.
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            lblProgress.Text = "";
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Migrationsdurchlauf
        /// </summary>
        public void doMigration(bool bShowMessages = true)
        {
            Cursor.Current = Cursors.WaitCursor;
            List<string> oNegativeLager = new List<string>();
            // Cleared up front so that the options only report success if the run reaches the
            // final success branch.
            cylatroOptions.MigrationErfolgreich = false;
            bool bSuccessfull = true;
            button1.Enabled = false;
            string commandSql;

            #region Lagereck
            cylatroWarenlagerList warehouses = new cylatroWarenlagerList();
            warehouses.getAllObjects();
            cylatroWareneingangList oLastWareneingang = new cylatroWareneingangList();
            oLastWareneingang.fillWithLastReceipt();

            cylatroWarenlager defaultWarehouse;

            cylatroWarenlagerplatz storageLocation;

            // An existing warehouse list means the first entry is reused, and its location comes
            // from that warehouse's kWarenLagerPlatzOhneLagerVerwaltung key.
            if (warehouses.lObject.Count > 0)//init warehouse
            {
                defaultWarehouse = warehouses[0];
                storageLocation = new cylatroWarenlagerplatz(defaultWarehouse.kWarenLagerPlatzOhneLagerVerwaltung);
            }
            else
            {
                defaultWarehouse = new cylatroWarenlager();
                defaultWarehouse.cName = "Hauptlager";
                defaultWarehouse.cKuerzel = "HL";
                defaultWarehouse.cBeschreibung = "Hauptlager";
                defaultWarehouse.nLagerplatzVerwaltung = 0;
                defaultWarehouse.nAuslieferungsPrio = 1;
                defaultWarehouse.nFulfillment = 0;
                cylatroFirma firma = DB.AngemeldeterBenutzer.Firma;
                defaultWarehouse.cStrasse = firma.cStrasse;
                defaultWarehouse.cPLZ = firma.cPLZ;
                defaultWarehouse.cOrt = firma.cOrt;
                defaultWarehouse.cLand = firma.cLand;
                defaultWarehouse.kFirma = (int)firma.kFirma;
                // An insert key below 1 is treated as failure, and the method returns at once with
                // the button re-enabled so the user can retry.
                defaultWarehouse.kWarenLager = (int)defaultWarehouse.insertInDB();
                if (defaultWarehouse.kWarenLager < 1)
                {
                    bSuccessfull = false;
                    if (bShowMessages)
                        cylatroMessageBox.Show("Beim Einfügen des Hauptlagers in der Datenbank ist ein Fehler aufgetreten!\r\nDie Migration wird abgebrochen.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    button1.Enabled = true;
                    return;
                }//if
                // The key is read back by name after the insert and overwrites the value returned
                // by insertInDB.
                defaultWarehouse.kWarenLager = defaultWarehouse.GetWarenLagerByName(defaultWarehouse.cName);
                Debug.WriteLine("Lager " + defaultWarehouse.kWarenLager + " wurde in Datenbank erzeugt.");
                //Ansprechpartner
                DBWarenLagerMigrationAnsprechpartner dbMigration = new DBWarenLagerMigrationAnsprechpartner(defaultWarehouse);
                // Shown modally, so the migration waits until the contact person for the new
                // warehouse has been entered.
                dbMigration.ShowDialog();
                //storagelocation
                storageLocation = new cylatroWarenlagerplatz();
                storageLocation.kWarenLager = (int)defaultWarehouse.kWarenLager;
                storageLocation.cKommentar = "Default Platz";
                storageLocation.cName = "Default";
                storageLocation.kWarenLagerPlatz = (int)storageLocation.insertInDB();
                // Same failure rule as the warehouse: a key below 1 ends the migration before any
                // article is touched.
                if (storageLocation.kWarenLagerPlatz < 1)
                {
                    bSuccessfull = false;
                    if (bShowMessages)
                        cylatroMessageBox.Show("Beim Einfügen des Platzes in der Datenbank ist ein Fehler aufgetreten!\r\nDie Migration wird abgebrochen.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    button1.Enabled = true;
                    return;
                }//if
            }//else
            #endregion
            Debug.WriteLine("Lagerplatz " + storageLocation.kWarenLagerPlatz + " wurde in Datenbank erzeugt.");
            lblProgress.Text = "Hole Artikel für Lagermigration";


            Int32 iCountAllWarehouseItems = jallaZaList.CountAllWarehouseItems;
            progressBar1.Maximum = iCountAllWarehouseItems;


            // Items are fetched in kArtikel ranges of 10000 keys, not 10000 rows; e.g. a highest
            // key of 25000 gives iMaxCount 3 and ranges 0–9999, 10000–19999, 20000–29999.
            int ii = 10000;
            DataTable oMaxKey = DB.getDataRows(@"SELECT MAX(kArtikel) FROM max_cylatro.tArtikel");
            // When the table is empty or MAX returns NULL, the warehouse item count stands in as
            // the highest key so the range loop still has a bound.
            int iMaxKey = oMaxKey.Rows.Count > 0 && oMaxKey.Rows[0][0] != DBNull.Value ? Convert.ToInt32(oMaxKey.Rows[0][0]) : iCountAllWarehouseItems;
            int iMaxCount = ((iMaxKey) / ii) + 1;


            cylatroWarenlagereingang oWarenlagereingang = new cylatroWarenlagereingang();
            // One session ID is taken here and attached to every receipt entry of this run, even
            // though a new receipt object is created per article.
            long iSession = oWarenlagereingang.SessionID_New;

            for (int i = 0; i < iMaxCount; i++)
            {
                Cursor.Current = Cursors.WaitCursor;
                int iStart = (i * ii);
                int iEnde = iStart + ii;
                _oArtikelListMigration.fillListFromDB(String.Format(@"max_cylatro.tArtikel.kArtikel >= {0} 
                                                                  AND max_cylatro.tArtikel.kArtikel < {1} 
                                                                  ORDER BY max_cylatro.tArtikel.kArtikel ASC", iStart, iEnde), true);
                foreach (jallaZa oArtikel in _oArtikelListMigration.lObject)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // ProgressBar rejects a Value above Maximum, so the maximum grows by one
                    // whenever the counter would pass it. More articles than the initial count
                    // therefore do not throw.
                    if (progressBar1.Maximum == progressBar1.Value)
                    {
                        progressBar1.Maximum += 1;
                    }
                    progressBar1.Value += 1;
                    Debug.WriteLine("migrate Artikel: " + oArtikel.kArtikel);
                    lblProgress.Text = String.Format("Migriere Artikel {0} von {1}", progressBar1.Value, progressBar1.Maximum);

                    #region Lagerinformationen des Artikels laden
                    Debug.WriteLine("zweiter Kessler Aufruf der ArtikelLager Eigenschaften um die negativen Bestände auf null zu setzen sowie zwee");
                    // Loads this article's stock data for migration before the stock sum below is
                    // read.
                    oArtikel.GetMigrationsArtikelLagerInfo((int)oArtikel.kArtikel);
                    #endregion

                    #region Warenlageransaldieren
                    oWarenlagereingang = new cylatroWarenlagereingang();
                    oWarenlagereingang.kArtikel = (int)oArtikel.kArtikel;
                    oWarenlagereingang.kWarenLagerPlatz = storageLocation.kWarenLagerPlatz;
                    oWarenlagereingang.kBenutzer = DB.kAngemeldeterBenutzer;
                    string sKommentarWareneingangsposten = "Warenlager-Migration.";

                    // Wenn noch negative oder Bestände >= 1.000.000.000 auftreten, 
                    // werden diese notiert.
                    if (oArtikel.nLagerbestand + oArtikel.getDouble("nLagerbestandTemp", false) < 0
                        || oArtikel.nLagerbestand + oArtikel.getDouble("nLagerbestandTemp", false) > 999999999.0
                        )
                    {
                        oWarenlagereingang.fAnzahl = 0;
                        sKommentarWareneingangsposten += " Bestand fehlerhaft: ";
                        oNegativeLager.Add(String.Format("{0} mit Bestand {1} wurde nicht migriert.", oArtikel.cArtNr, (oArtikel.nLagerbestand + oArtikel.getDouble("nLagerbestandTemp", false)).ToString()));
                    }
                    else
                    {
                        // Valid sums are rounded to four decimal places, with midpoints rounded
                        // away from zero.
                        oWarenlagereingang.fAnzahl = Math.Round((oArtikel.nLagerbestand + oArtikel.getDouble("nLagerbestandTemp", false)),
                                                                4, MidpointRounding.AwayFromZero);
                    }


                    oWarenlagereingang.fEKEinzel = oArtikel.fEKNetto;
                    oWarenlagereingang.dErstellt = DateTime.Now;
                    //Wareneingang finden
                    if (oLastWareneingang.Any(oWwareneingang => oWwareneingang.kArtikel == oArtikel.kArtikel))
                    {
                        // Uses the date of the first matching entry among the last receipts.
                        // Articles without such a receipt get the current time as delivery date.
                        oWarenlagereingang.dGeliefertAM = oLastWareneingang.Where(oWwareneingang => oWwareneingang.kArtikel == oArtikel.kArtikel).ElementAt(0).cDatum;
                    }
                    else
                    {
                        oWarenlagereingang.dGeliefertAM = DateTime.Now;
                    }

                    oWarenlagereingang.cKommentar = sKommentarWareneingangsposten;
                    oWarenlagereingang.kSessionID = iSession;
                    // The receipt entry is stored first. The stock booking below then posts the
                    // same quantity and comment onto the chosen location as a stock correction.
                    oWarenlagereingang.insertInDB();
                    prireTec.classes.WarenLagerBestandsBuchung.bucheManuell((int)oArtikel.kArtikel, oWarenlagereingang.fAnzahl, storageLocation.kWarenLagerPlatz, 1, oWarenlagereingang.cKommentar, 0, prireTec.classes.solsaTec.cylatroBuchungsart.Buchungsart.WarenLagerBestandsKorrektur, 0);
                    #endregion
                }//foreach
            }//for

            lblProgress.Text = "Tabelle tLagerArtikel wird erstellt";

            // The second phase covers every article in tArtikel, not only those with stock. The
            // progress bar is reset and rescaled to this row count.
            DataTable oDataTable = DB.getDataRows(@"SELECT cArtikelNr, kArtikel FROM max_cylatro.tArtikel");

            int i2 = 0;
            //Wert mit 0 setzen und Max mit Anzahl
            progressBar1.Value = 0;
            progressBar1.Maximum = oDataTable.Rows.Count;

            foreach (DataRow oDataRow in oDataTable.Rows)
            {
                if (progressBar1.Maximum == progressBar1.Value)
                {
                    progressBar1.Maximum += 1;
                }
                progressBar1.Value += 1;

                // Rows with an empty article number are skipped and do not advance i2. The label
                // can therefore end below the row count.
                if (!string.IsNullOrEmpty(oDataRow["cArtikelNr"].ToString()))
                {
                    lblProgress.Text = $"Erstelle lagerbestände in tArtikel {i2} von {oDataTable.Rows.Count}";

                    // Single quotes in the article number are doubled so that the value stays a
                    // valid N'' string literal. The article key is passed as the second argument.
                    commandSql =
                        $@"Exec sp_ErstelleNeueNLagerbeständeImArtikelStamm N'{oDataRow["cArtikelNr"].ToString().Replace("'", "''")}', {oDataRow["kArtikel"].ToString()}";
                    DB.executeCommandSQL(commandSql);

                    i2++;
                }
            }//for

            // Only the early returns above leave bSuccessfull false, and those paths never get
            // here. This branch decides what the options flag and the final messages report.
            if (bSuccessfull)
            {
                cylatroOptions.MigrationErfolgreich = true;
                // The notice about faulty articles and the save dialog appear regardless of
                // bShowMessages. The log holds one line per skipped article, joined with CRLF.
                if (oNegativeLager.Count > 0)
                {
                    cylatroMessageBox.Show(String.Format("Es gab {0} fehlerhafte Artikel.\r\nDie fehlerhaften Artikel können Sie unter Extras - Hilfsmittel - Logdateien - WarenlagerMigration der Datei WarenlagerMigration.txt entnehmen.\r\n\r\nEin erneuter Aufruf dieser Routine überschreibt die vorhandene Logdatei.", oNegativeLager.Count), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    using (SaveFileDialog oDialog = new SaveFileDialog())
                    {
                        oDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        oDialog.FileName = "WarenlagerMigration.txt";
                        if (oDialog.ShowDialog() == DialogResult.OK)
                        {
                            // WriteAllText replaces an existing file of the same name, which
                            // matches the notice that a rerun overwrites the log.
                            File.WriteAllText(oDialog.FileName, String.Join("\r\n", oNegativeLager));
                        }
                    }
                }
                if (bShowMessages)
                    cylatroMessageBox.Show("Migration erfolgreich durchgeführt!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                Debug.WriteLine("Migration erfolgreich durchgeführt!");
            }
            else
            {
                if (bShowMessages)
                    cylatroMessageBox.Show("Bei der Migration ist ein Fehler aufgetreten!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                Debug.WriteLine("migration failed");
            }
            // The caller sees OK on success and No otherwise. The form then closes itself in both
            // cases.
            DialogResult = bSuccessfull ? DialogResult.OK : DialogResult.No;
            Close();
        }

        #endregion

        /// <summary>
        /// Startet die Migration
        /// </summary>
        private void migration_start(object c, EventArgs e)
        {
            // The button path always runs with messages shown. Callers that need silent runs call
            // doMigration(false) directly.
            doMigration();
        }
    }
}
