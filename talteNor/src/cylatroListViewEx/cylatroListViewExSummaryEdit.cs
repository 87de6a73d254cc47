/*
 * Lets a user choose which summaries a list view shows, per user and either per computer or for
 * all computers, and stores the choice as rows in tListViewExSummary keyed by user, computer and
 * nListViewID. The constructor fills the list from the caller's enabled summaries. Switching user
 * or computer scope asks whether to save the current state, then reloads from the database through
 * GenerateListViewContent. SaveSettings deletes the old rows for the current scope and writes the
 * checked rows either at once or into dLazySave, which SaveSettingsLazy writes out when the dialog
 * is left with Save. EndlosSchleife silences the handlers while a declined change is undone in
 * code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prireTec;
using System.Data;
using System.Net;
using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx
{
    public partial class cylatroListViewExSummaryEdit : Form
    {
        /// <summary>Die Rechte des angemeldeten Benutzers an den Listen (siehe <see cref="ListviewRights"/>).</summary>
        public static ListviewRights listviewRights
        {
            // Reads and writes the static ListviewRights.Aktuell, so a value set here is seen by
            // every other reader of that static.
            get => ListviewRights.Aktuell;
            set => ListviewRights.Aktuell = value;
        }

        #region Variablendeklaration
        /// <summary>
        /// All summaries the list can show; each list build makes one row per entry here, whatever
        /// is stored.
        /// </summary>
        List<cylatroListViewExSummary> lAvailableSummaries;
        cylatroBenutzer oBenutzer;
        int nListViewID;
        /// <summary>
        /// Re-entrancy guard, set while a handler undoes the user's change in code, so the event
        /// this raises returns at once instead of prompting again.
        /// </summary>
        bool EndlosSchleife = false;
        /// <summary>
        /// When true, Rechnername and RechnerWhereSQL read cbAllComputers as its opposite;
        /// cbAllComputers_CheckedChanged sets it briefly so the save targets the scope that was
        /// active before the click.
        /// </summary>
        bool InvertCheckBoxAllComputers = false;
        /// <summary>
        /// Pending lists for delayed saving, keyed only by user id, so a second delayed save for
        /// the same user replaces the first.
        /// </summary>
        Dictionary<long, cylatroListViewexsummaryList> dLazySave = new Dictionary<long, cylatroListViewexsummaryList>();
        /// <summary>
        /// Set once rows were deleted or saved; decides whether Abort still reports OK to the
        /// caller.
        /// </summary>
        bool BenutzerHatAbgespeichert = false;

        /// <summary>
        /// Yields 'Alle Computer' for the all-computers scope, otherwise the local host name; e.g.
        /// not inverted and unchecked gives the host name.
        /// </summary>
        private string Rechnername
        {
            get 
            {
                if (!InvertCheckBoxAllComputers)
                {
                    return cbAllComputers.Checked ? "Alle Computer" : Dns.GetHostName();
                }
                else
                {
                    return !cbAllComputers.Checked ? "Alle Computer" : Dns.GetHostName();
                }
            }
        }   

        /// <summary>
        /// Builds the computer clause for the select and delete statements: the all-computers scope
        /// matches rows with null cRechnername, otherwise the host name as a literal with single
        /// quotes doubled.
        /// </summary>
        private string RechnerWhereSQL
        {
            get
            {
                if (!InvertCheckBoxAllComputers)
                {
                    return String.Format("AND cRechnername {0}", cbAllComputers.Checked ? "is null" : "= '" + Rechnername.Replace("'", "''") + "'");
                }
                else
                {
                    return String.Format("AND cRechnername {0}", !cbAllComputers.Checked ? "is null" : "= '" + Rechnername.Replace("'", "''") + "'");
                }
            }
        }

        /// <summary>
        /// Hides the delayed-save tooltip after five seconds; created anew on each hover.
        /// </summary>
        Timer oTimer;
        #endregion

        /// <summary>
        /// Konstruktor für die Dialogklasse cylatroListViewExSummaryEdit
        /// </summary>
        /// <param name="lAvailableSummaries">Liste der verfügbaren Zusammenfassungen</param>
        /// <param name="lEnabledSummaries">Liste der Zusammenfassungen, die schon ausgewählt sind (kann NULL sein)</param>
        /// <param name="nListViewID">ListViewID</param>
        public cylatroListViewExSummaryEdit(List<cylatroListViewExSummary> lAvailableSummaries, List<cylatroListViewExSummary> lEnabledSummaries, int nListViewID)
        {
            InitializeComponent();
            this.lAvailableSummaries = lAvailableSummaries;
            this.nListViewID = nListViewID;
            cylatroDialogHeader1.HelpUrl = "http://wiki.example/";

            // Loads the user list; the logged-in user is then found by comparing item values as
            // strings.
            cbBenutzer.Init(ComboBoxDataSet.ComboBoxSelect.Benutzer, true, null, "21", null, false, null);
            foreach (cylatroComboBoxFilterItem item in cbBenutzer.Items)
            {
                if (item.Value == DB.kAngemeldeterBenutzer.ToString())
                {
                    cbBenutzer.SelectedItem = item;
                    oBenutzer = (cylatroBenutzer)item.ValueObject;
                    break;
                }
            }
            // Falls back to loading the logged-in user directly when it is not among the combo box
            // items, so oBenutzer is set either way.
            if (oBenutzer == null)
            {
                oBenutzer = new cylatroBenutzer();
                oBenutzer.fillFromDB(DB.kAngemeldeterBenutzer);
            }

            // Attached only after the initial selection, so selecting the logged-in user does not
            // trigger the save prompt.
            cbBenutzer.SelectedIndexChanged += new EventHandler(cbBenutzer_SelectedIndexChanged);

            lvSummaries.CYLATROCheckBoxes = true;
            lvSummaries.ListViewID = 153;

            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
            lHeader.Add(new cylatroListViewExHeader(1, 0, "AnzeigeText", "cAnzeigeText"));
            cylatroListViewExHeader hBenutzer = new cylatroListViewExHeader(2, 0, "Benutzer", "kBenutzer");
            cylatroListViewExHeader hBenutzerAdmin = new cylatroListViewExHeader(3, 0, "Admin", "kBenutzerAdmin");

            // Both user columns show names instead of ids through the same id-to-name mapping
            // taken from the combo box items.
            foreach (cylatroComboBoxFilterItem item in cbBenutzer.Items)
            {
                hBenutzer.ValueMappings.pushValue(item.Value, item.Name);
                hBenutzerAdmin.ValueMappings.pushValue(item.Value, item.Name);
            }
            lHeader.Add(hBenutzer);
            lHeader.Add(hBenutzerAdmin);
            lvSummaries.setListViewHeader(lHeader);

            // The first view comes from the caller's enabled list, not from the database.
            GenerateListViewContent(lEnabledSummaries);

            // Without admin rights the user cannot pick another user, another scope, delayed
            // saving or the reset; without the right to change own settings, saving is disabled as
            // well.
            if (!cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren)
            {
                cbLazySave.Enabled = btnStd.Enabled = cbBenutzer.Enabled = cbAllComputers.Enabled = false;
            }
            if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
            {
                cbBenutzer.Enabled = cbAllComputers.Enabled = btnSpeichern.Enabled = false;
            }
        }

        /// <summary>
        /// Generiert den kompletten Inhalt der ListView
        /// </summary>
        private void GenerateListViewContent(List<cylatroListViewExSummary> lEnabledSummaries = null)
        {
            cylatroListViewexsummaryList lCurrentEnabledSummaries = new cylatroListViewexsummaryList();
            if (lEnabledSummaries != null)                                                  //Die Liste ist nicht null, wenn wir auf dem Standardbenutzer sind
            {
                foreach (cylatroListViewExSummary item in lAvailableSummaries)
                {
                    // Every row gets the logged-in user, admin and local host name for display;
                    // SaveSettings overwrites owner, admin and computer before writing.
                    cylatroListViewexsummary oDB = new cylatroListViewexsummary();
                    oDB.nSummaryID = item.SummaryID;
                    oDB.kBenutzer = DB.kAngemeldeterBenutzer;
                    oDB.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                    oDB.cRechnername = Dns.GetHostName();
                    oDB.addOrSetMember("cAnzeigeText", item.AnzeigeText, SqlDbType.VarChar);
                    oDB.Checked = false;
                    // Example: available IDs 1, 2, 3 with enabled ID 2 give one checked row (2)
                    // and two unchecked rows.
                    foreach (cylatroListViewExSummary enabled in lEnabledSummaries)
                    {
                        if (item.SummaryID == enabled.SummaryID)
                        {
                            oDB.Checked = true;
                            break;
                        }
                    }
                    lCurrentEnabledSummaries.Add(oDB);
                }
            }
            else
            {
                // The stored rows only decide which rows start checked; the list shows one row per
                // available summary.
                cylatroListViewexsummaryList lGespeicherteSummaries = new cylatroListViewexsummaryList();
                // Reads the stored rows for the selected user, the current computer scope and this
                // list's nListViewID.
                lGespeicherteSummaries.fillListFromDB(String.Format("SELECT *\r\nFROM tListViewExSummary \r\nWHERE kBenutzer = {0} \r\n{1} \r\nAND nListViewID = {2}", oBenutzer.kBenutzer, RechnerWhereSQL, nListViewID), true);
                // No stored rows means the selected user has no settings for this scope yet, so
                // the StdVisible defaults apply.
                bool bKeineEinstellungen = lGespeicherteSummaries.lObject.Count == 0;
                foreach (cylatroListViewExSummary item in lAvailableSummaries)
                {
                    cylatroListViewexsummary oDB = new cylatroListViewexsummary();
                    oDB.nSummaryID = item.SummaryID;
                    oDB.kBenutzer = DB.kAngemeldeterBenutzer;
                    oDB.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                    oDB.cRechnername = Dns.GetHostName();
                    oDB.addOrSetMember("cAnzeigeText", item.AnzeigeText, SqlDbType.VarChar);

                    //Der Standard Benutzer hat noch keine Einstellungen
                    if (bKeineEinstellungen)
                    {
                        oDB.Checked = item.StdVisible;
                    }
                    else
                    {
                        // Once any row is stored, only stored summaries are checked and StdVisible
                        // is ignored.
                        oDB.Checked = false;
                    }
                    
                    foreach (cylatroListViewexsummary enabled in lGespeicherteSummaries)
                    {
                        if (item.SummaryID == enabled.nSummaryID)
                        {
                            oDB.Checked = true;
                            // The admin column then shows who stored the row instead of the
                            // logged-in user.
                            oDB.kBenutzerAdmin = enabled.kBenutzerAdmin;
                            break;
                        }
                    }
                    lCurrentEnabledSummaries.Add(oDB);
                }
            }
            lvSummaries.setDataObjectList<cylatroListViewexsummary>(lCurrentEnabledSummaries, false);
        }

        /// <summary>
        /// Speichert die Einstellungen
        /// </summary>
        private void SaveSettings()
        {
            // The old rows for this user, scope and dravidor are deleted at once, even in delayed
            // mode; only writing the new rows is deferred.
            DB.executeCommandSQL(String.Format("DELETE FROM tListViewExSummary \r\nWHERE kBenutzer = {0} \r\n{1} \r\nAND nListViewID = {2}", oBenutzer.kBenutzer, RechnerWhereSQL, nListViewID));
            // Marked right after the delete, because the old rows are gone even when the new ones
            // are only queued.
            BenutzerHatAbgespeichert = true;

            //Alle ausgewählten Elemente in eine Liste von Datnbankelementen umwandeln
            cylatroListViewexsummaryList oDB = new cylatroListViewexsummaryList();
            // Only checked rows are written; an empty selection stores no rows, so the next load
            // falls back to the StdVisible defaults.
            foreach (cylatroListViewexsummary item in lvSummaries.CheckedCYLATROObjects)
            {
                // Owner, admin, dravidor and computer are set here, overriding the values the rows
                // were built with for display.
                item.kBenutzer = (int)oBenutzer.kBenutzer;
                item.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                item.nListViewID = nListViewID;

                // Mirrors RechnerWhereSQL: the per-computer scope stores the host name, the
                // all-computers scope unsets cRechnername to pair with the is null clause.
                if (!InvertCheckBoxAllComputers)
                {
                    if (!cbAllComputers.Checked)
                    {
                        item.cRechnername = Rechnername;
                    }
                    else
                    {
                        item.unset("cRechnername");
                    }
                }
                else
                {
                    if (cbAllComputers.Checked)
                    {
                        item.cRechnername = Rechnername;
                    }
                    else
                    {
                        item.unset("cRechnername");
                    }
                }
                oDB.Add(item);
            }

            // Immediate mode writes now; delayed mode keeps the list per user until
            // SaveSettingsLazy runs.
            if (!cbLazySave.Checked)
            {
                oDB.saveInDB();
            }
            else
            {
                if (dLazySave.ContainsKey((long)oBenutzer.kBenutzer))
                {
                    dLazySave[oBenutzer.kBenutzer] = oDB;
                }
                else
                {
                    dLazySave.addOrSet(oBenutzer.kBenutzer, oDB);
                }
            }
        }

        /// <summary>
        /// Speichert die Einstellungen verzögert
        /// </summary>
        private void SaveSettingsLazy()
        {
            // Saves the current view first so it joins the pending lists, then inserts each queued
            // list; if cbLazySave is already unchecked, SaveSettings writes the current view
            // directly instead.
            SaveSettings();
            foreach (cylatroListViewexsummaryList item in dLazySave.Values)
            {
                item.insertInDB(false);
            }
        }

        #region Event Handler
        /// <summary>
        /// Event-Handler wird aufgerufen, nachdem in der ComboBox der Benutzer eingestellt wird
        /// </summary>
        private void cbBenutzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!EndlosSchleife)
            {
                string sMessage = String.Format("Sollen die Einstellungen für den Benutzer '{0}' und den Rechner '{1}' abgespeichert werden?", oBenutzer.cName, Rechnername);
                DialogResult Result = MessageBox.Show(sMessage, "Soll abgespeichert werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (Result != DialogResult.Yes)
                {
                    // The combo box has already switched while oBenutzer still holds the previous
                    // user, so on refusal the previous user is reselected under the guard.
                    EndlosSchleife = true;
                    cbBenutzer.SelectByValue(oBenutzer.kBenutzer);
                    EndlosSchleife = false;
                    return;
                }
                else
                {
                    // oBenutzer is still the user being left, so his settings are saved under the
                    // scope shown before the switch.
                    SaveSettings();
                }
                // Only after saving does the selection become the current user and the list reload
                // from the database.
                oBenutzer = (cylatroBenutzer)cbBenutzer.SelectedValueObject;
                GenerateListViewContent();
            }
        }

        /// <summary>
        /// Event-Handler wird aufgerufen, nachdem in der Checkbox "AllComputers" auf- oder abgehakt wird
        /// </summary>
        private void cbAllComputers_CheckedChanged(object sender, EventArgs e)
        {
            if (!EndlosSchleife)
            {
                string sMessage = String.Format("Sollen die Einstellungen für den Benutzer '{0}' und den Rechner '{1}' abgespeichert werden?", oBenutzer.cName, Rechnername);
                DialogResult Result = MessageBox.Show(sMessage, "Soll abgespeichert werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (Result != DialogResult.Yes)
                {
                    // Declined: the click is undone under the guard.
                    EndlosSchleife = true;
                    cbAllComputers.Checked = !cbAllComputers.Checked;
                    EndlosSchleife = false;
                    return;
                }
                else
                {
                    // The checkbox already shows the new scope, so the flag inverts it to save the
                    // old scope's settings; it is reset before the reload reads the new scope.
                    InvertCheckBoxAllComputers = true;
                    SaveSettings();
                    InvertCheckBoxAllComputers = false;
                }
                
                GenerateListViewContent();
            }
        }

        /// <summary>
        /// Klick-Handler auf den Speichern-Button
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // In delayed mode the current view and every queued list are written here.
            if (!cbLazySave.Checked)
            {
                SaveSettings();
            }
            else
            {
                SaveSettingsLazy();
            }
            cylatroListViewExTinyDataSet.RefreshData();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Klick-Handler auf den Abbrechen-Button
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Abort is reported only when nothing was written; otherwise earlier deletes and saves
            // remain in the database, so the data is refreshed and OK returned. Queued delayed
            // lists are not written on this path.
            if (!BenutzerHatAbgespeichert)
            {
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                cylatroListViewExTinyDataSet.RefreshData();
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        /// <summary>
        /// Klick-Handler auf den StdWiederhherstellen-Button
        /// </summary>
        private void btnStd_Click(object sender, EventArgs e)
        {
            string sMessage = String.Format("Die Einstellungen werden für den Benutzer '{0}' und für den Rechner '{1}' gelöscht.\r\nWollen Sie fortfahren?", oBenutzer.cName, Rechnername);
            DialogResult Result = MessageBox.Show(sMessage, "Sollen die Einstellungen gelöscht werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                // Deleting every row of the scope makes the reload show the StdVisible defaults,
                // since no stored rows remain.
                DB.executeCommandSQL(String.Format("DELETE FROM tListViewExSummary \r\nWHERE kBenutzer = {0} \r\n{1} \r\nAND nListViewID = {2}", oBenutzer.kBenutzer, RechnerWhereSQL, nListViewID));
                BenutzerHatAbgespeichert = true;
                GenerateListViewContent();
            }
        }

        /// <summary>
        /// Setzt den Hinweis zum verzögerten Speichern
        /// </summary>
        private void cbLazySave_CheckedChanged(object sender, EventArgs e)
        {
            // Only unchecking with queued lists prompts; the box is already unchecked here, so
            // SaveSettingsLazy writes the current view directly and then the queue.
            if (!cbLazySave.Checked && dLazySave.Count > 0 && !EndlosSchleife)
            {
                string sMessage = String.Format("Sie haben noch {0} Einstellungen, die angespeichert werden müssen, bevor Sie diese Option ausschalten können.\r\nKlicken Sie auf 'JA', um mit dem Speichern fortzufahren und auf 'NEIN', um diese Option aktiviert zu lassen.", dLazySave.Count);
                if (DialogResult.Yes == MessageBox.Show(sMessage, "Speichern?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    SaveSettingsLazy();
                }
                else
                {
                    EndlosSchleife = true;
                    // Declined: the option is checked again under the guard.
                    cbLazySave.Checked = !cbLazySave.Checked;
                    EndlosSchleife = false;
                }
            }
        }

        private void cbLazySave_MouseHover(object sender, EventArgs e)
        {
            // A new tooltip replaces the field on every hover and is shown for 5000 ms.
            oToolTip = new ToolTip();
            oToolTip.AutoPopDelay = 5000;
            oToolTip.IsBalloon = true;
            oToolTip.ShowAlways = true;
            oToolTip.ToolTipIcon = ToolTipIcon.Info;
            oToolTip.ToolTipTitle = "Informationen zum verzögerten Speichern";
            oToolTip.UseAnimation = true;
            oToolTip.UseFading = true;
            string sMessage = "Mit dem verzögerten Speichern können Sie erstmal alle Einstellungen vornehmen und wenn Sie dieses Fenster mit Speichern verlassen, wird alles abgespeichert.";
            oToolTip.Show(sMessage, cbLazySave, 5000);
            // A 5000 ms timer hides the tooltip, then stops and drops itself.
            oTimer = new System.Windows.Forms.Timer();
            oTimer.Interval = 5000;
            oTimer.Tick += new EventHandler(oTimer_Tick);
            oTimer.Start();
        }

        private void oTimer_Tick(object sender, EventArgs e)
        {
            // Hides whichever tooltip the field holds at that moment, then stops the timer held in
            // the field.
            if (oToolTip != null)
            {
                oToolTip.Hide(cbLazySave);
                oToolTip = null;
            }
            oTimer.Stop();
            oTimer = null;
        }
        #endregion

    }
}
