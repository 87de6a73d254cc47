namespace melveFen.Forms.Einstellungen.EMail
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using privaNix;
    using talteNor.cylatroForm;
    using talteNor.cylatroListViewEx;
    using prireTec.classes.solsaTec;

    public partial class PDFMailAnhaenge : cylatroForm
    {
        public PDFMailAnhaenge()
            : base()
        {
            // Both lists must exist before the typed constructor runs, because it chains to this
            // one and fills anhangList right away.
            this.anhangList = new prireTec.classes.solsaTec.cylatroMailtexteanhangList();
            this.anhangDeleteList = new prireTec.classes.solsaTec.cylatroMailtexteanhangList();
            this.InitializeComponent();

            cylatroDialogHeader1.HelpUrl = "PDF_Mailanhaenge.pdf";

            // Spalten im Listview füllen
            List<cylatroListViewExHeader> headers = new List<cylatroListViewExHeader>();
            // The single column shows the field fix_cName under the caption "Bilder".
            headers.Add(new cylatroListViewExHeader(1, 0, "fix_cName", "Bilder"));
            headers[0].Size = 400;

            cylatroListViewEx1.setListViewHeader(headers);
        }

        /// <summary>
        /// Laedt die Anhaenge fuer Mailtext-Typ und Sprache
        /// </summary>
        public PDFMailAnhaenge(cylatroMailtexte.cylatroMailtexteTypes eType, int nSprache)
            : this()
        {
            // Type and Sprache select which attachments load and are stamped onto new ones. The
            // parameterless constructor leaves them at their defaults.
            this.Type = eType;
            this.Sprache = nSprache;

            cylatroSpracheused lang = new cylatroSpracheused();
            lang.fillFromDB(this.Sprache);

            this.SprachName = lang.cNameDeu;

            this.cylatroDialogHeader1.Text = "Mailanhänge für PDF Texte für " + this.Type.ToString() + " " + this.SprachName;

            this.anhangList.fillBykSpracheAndType(this.Sprache, this.Type);
            this.cylatroListViewEx1.setDataObjectList(this.anhangList, false);
        }

        /// <summary>
        /// liest die Selektierten Zeilen aus dem Listview aus und 
        /// legt sie in der Liste anhangDeleteList an
        /// </summary>
        private void removeSelected()
        {
            // Only records with kMailTexteAnhang > 0 already exist in the DB and need a delete on
            // OK. Records added in this dialog are just dropped from the list.
            foreach (cylatroMailtexteanhang anhang in this.cylatroListViewEx1.SelectedCYLATROObjects)
            {
                // nur wenn die kMailTexteAnhang > 0 ist, muss der Loesch Stack gefuellt werden
                if (anhang.kMailTexteAnhang > 0)
                {
                    // Datensatz muss aus DB geloescht werden
                    this.anhangDeleteList.Add(anhang);
                }

                this.anhangList.Remove(anhang);
            }

            // The list view is re-bound after each change so it shows the current anhangList.
            this.cylatroListViewEx1.setDataObjectList(this.anhangList, false);
        }

        /// <summary>
        /// Anhang hinzufuegen (wird beim Speichern in die DB geschrieben)
        /// </summary>
        private void buttonAdd_Click(object c, EventArgs e)
        {
            // Disabled while the file dialog and message boxes are open, so a second click cannot
            // start another add. It is enabled again on every path.
            this.buttonAdd.Enabled = false;

            string cFile = "";
            long fileSize = 0;

            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "PDF Dateien (*.pdf)|*.pdf";

            if (file.ShowDialog() == DialogResult.OK)
            {
                cFile = file.FileName;
                if (cFile.Length > 0)
                {
                    // Integer division rounds down to whole KB. 512,000 bytes gives 500, which
                    // passes without asking; 513,024 bytes gives 501, which triggers the question.
                    fileSize = new System.IO.FileInfo(cFile).Length / 1024;

                    bool einfuegen = true;

                    // Datei groesser 500 Kb?
                    if (fileSize > 500)
                    {
                        // Benutzer nachfragen, ob er sich bewusst ist, dass sich die Ladezeiten verlaengern
                        einfuegen = cylatroMessageBox.Show("Die ausgewählte Datei ist über 0,5 MB groß. Das kann die Ladezeit im Kundencenter verlängern!\nTrotzdem einfügen?"
                                               , System.Windows.Forms.MessageBoxButtons.YesNo
                                               , System.Windows.Forms.MessageBoxIcon.Question
                                               , System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes;
                    }

                    // Benutzer will trotzdem einfuegen oder Datei ist klein genug
                    if (einfuegen)
                    {
                        cylatroMailtexteanhang mailPDFAnhang = new cylatroMailtexteanhang();
                        mailPDFAnhang.cName = cFile;
                        mailPDFAnhang.kSprache = this.Sprache;
                        // The enum is stored as its integer value in kType.
                        mailPDFAnhang.kType = (int)this.Type;

                        string cError = "";
                        byte[] bTemp = mailPDFAnhang.createBinaryPDF(cFile, ref cError);
                        // An empty cError means the file was read. Only then are the bytes set and
                        // the entry listed; on error nothing is added.
                        if (cError.Length == 0)
                        {
                            // jetzt muss bPDF noch hinzugefuegt werden
                            mailPDFAnhang.setBinary("bPDF", bTemp);

                            // in listview zufuegen
                            this.anhangList.Add(mailPDFAnhang);
                            this.cylatroListViewEx1.setDataObjectList(this.anhangList, false);
                        }
                        else
                        {
                            cylatroMessageBox.Show(string.Format("Bild enthält Fehlermeldungen: {0}!", cError), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }

            file.Dispose();
            this.buttonAdd.Enabled = true;
        }

        /// <summary>
        /// Anhang loeschen (aus Liste entfernen)
        /// </summary>
        private void buttonEdit_Click(object c, EventArgs e)
        {
            this.removeSelected();
        }

        /// <summary>
        /// fuer jeden Eintrag in anhangDeleteList Anhang in DB loeschen.
        /// Alle zum loeschen markierten Anhaenge loeschen.
        /// Die Liste vom Listview durchgehen und am Namen enthaltene Directories
        /// von der Eingabe entfernen.
        /// Alle Anhaenge speichern.
        /// </summary>
        private void cylatroDialogFooter1_ClickedOK(object c, EventArgs e)
        {
            // Disabled while deletes and saves run, so a second OK cannot write the same records
            // twice.
            this.cylatroDialogFooter1.getButton(cylatroFooterType.BtnOK).Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            foreach (cylatroMailtexteanhang anhang in this.anhangDeleteList)
            {
                anhang.deleteInDB();
            }

            // Am Ende alle Eintraege im ListView in DB speichern
            foreach (cylatroMailtexteanhang anhang in this.cylatroListViewEx1.DataObjectList)
            {
                // Pfad bis zum letzten \ entfernen
                anhang.cName = anhang.cName.Substring(anhang.cName.LastIndexOf("\\") + 1);
                // Deletions run before any save, so a record removed from the list never gets
                // saved again. The name was just cut to the text after the last backslash, e.g.
                // "C:\Docs\agb.pdf" becomes "agb.pdf". A name without a backslash stays whole,
                // because LastIndexOf gives -1 and the cut starts at 0.
                anhang.saveInDB();
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cylatroDialogFooter1.getButton(cylatroFooterType.BtnOK).Enabled = true;
            this.Close();
        }

        /// <summary>
        /// Abbrechen ohne zu Speichern
        /// </summary>
        private void cylatroDialogFooter1_ClickedCancel(object c, EventArgs e)
        {
            // Nothing is written here. Removals and additions so far lived only in anhangList and
            // anhangDeleteList and are discarded with the form.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void cylatroListViewEx1_cylatroKeysPressedEvent(cylatroKeyPressed c)
        {
            this.removeSelected(); // Anhang loeschen (aus Liste entfernen)
        }
    }
}
