using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using talteNor;
using prireTec;
using prireTec.classes;
using privaNix;
using prireTec.classes.solsaTec;
using mellaRel;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Klasse zum erstellen und anzeigen des Farbvorschlagsdialog
    /// </summary>
    public partial class cylatroListViewExColorEdit : Form
    {
        /// <summary>Die Rechte des angemeldeten Benutzers an den Listen (siehe <see cref="ListviewRights"/>).</summary>
        public static ListviewRights listviewRights
        {
            get => ListviewRights.Aktuell;
            set => ListviewRights.Aktuell = value;
        }

        /// <summary>
        /// Liste mit allen in der Datenbank verfügbaren Farben
        /// </summary>
        private List<cylatroListViewExColor> lColorsEnabled;

        /// <summary>
        /// Liste mit den im Code verfügbaren Farben
        /// </summary>
        private List<cylatroListViewExColor> lColorsAvailable;

        /// <summary>
        /// Liste mit den Spalten der Tabelle
        /// </summary>
        private List<cylatroListViewExHeader> lHeader;

        /// <summary>
        /// Speichert das bisher ausgewählte Selectionsitem der rechten Seite ab
        /// </summary>
        private cylatroComboBoxFilterItem oItemSelected;

        /// <summary>
        /// Die ID der ListView, für die die Farben angewandt werden sollen
        /// </summary>
        private int nListViewId;

        /// <summary>
        /// Ist diese Variable auf wahr gesetzt, so wurden am momentanen Benutzer 
        /// Farbeinstellungen vorgenommen, die angewendet werden sollen
        /// </summary>
        private bool bThisUserSaved = false;

        /// <summary>
        /// Listenobjekt mit ausgewählten Farbeinstellungen, die in der Listview angezeigt werden sollen
        /// </summary>
        private cylatroListViewexcolorList lMyColors = new cylatroListViewexcolorList();

        /// <summary>
        /// SQL Befehl zum Abfragen der Farben
        /// </summary>
        private string cSelectColor = @"SELECT *
FROM tListViewExColor
WHERE nListViewID = {0}
AND kBenutzer = {1}
AND cRechnername = '{2}'";

        /// <summary>
        /// SQL Befehl zum Löschen der Farbeinstellungen
        /// </summary>
        private string cDeleteColor = @"DELETE
FROM tListViewExColor
WHERE nListViewID = {0}
AND kBenutzer = {1}
AND cRechnername = '{2}'";

        /// <summary>
        /// Erstellt einen neuen ColorEdit Dialog
        /// </summary>
        /// <param name="lColorsEnabled">Liste mit in der Datenbank gespeicherten Farben</param>
        /// <param name="lColorsAvailable">Liste mit im Code verfügbaren Farben</param>
        /// <param name="lHeader">Liste mit im Code verfügbaren Spaltenüberschriften</param>
        /// <param name="nListViewId">ID der Zielliste</param>
        public cylatroListViewExColorEdit(List<cylatroListViewExColor> lColorsEnabled, List<cylatroListViewExColor> lColorsAvailable, List<cylatroListViewExHeader> lHeader, int nListViewId)
        {
            InitializeComponent();

            this.nListViewId = nListViewId;
            this.lHeader = lHeader;
            this.lColorsAvailable = lColorsAvailable;
            this.lColorsEnabled = lColorsEnabled;

            pnlHeader.HelpUrl = "http://wiki.example/";

            cbBenutzer.Init(ComboBoxDataSet.ComboBoxSelect.Benutzer, true, null, "21", null, false, null);

            foreach (cylatroComboBoxFilterItem item in cbBenutzer.Items)
            {
                // Item values are user keys held as strings, so the key is compared in its string
                // form.
                if (item.Value == DB.kAngemeldeterBenutzer.ToString())
                {
                    oItemSelected = null;
                    // Setting the selection raises cbBenutzer_SelectedIndexChanged, which loads
                    // the logged-in user's stored colors into lColorsEnabled. With oItemSelected
                    // kept null, that handler skips the save prompt because there is no previous
                    // user yet.
                    cbBenutzer.SelectedItem = item;
                    break;
                }
            }

            pnlFooter.getButton(cylatroFooterType.Abbrechen).Click += new EventHandler(btnAbort_Click);
            pnlFooter.getButton(cylatroFooterType.Speichern).Click += new EventHandler(btnOK_Click);
            //Erlaube dem Benutzer zugriff auf diese option wenn es seins ist
            pnlFooter.getButton(cylatroFooterType.Speichern).Enabled = cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern;
            pnlFooter.getButton(cylatroFooterType.Zurücksetzen).Click += new EventHandler(btnReset_Click);
            //Erlaube dem Benutzer zugriff auf die Benutzeroption wenn es ein Admin ist
            cbBenutzer.Enabled = cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren;

            // Runs after the selection above so that lMyColors picks up the colors the handler
            // just loaded.
            generateColors();

            lvColors.ListViewID = 149;
            // The check state of each row decides whether that color is written on save. Unchecked
            // colors leave no rows.
            lvColors.CYLATROCheckBoxes = true;
            lvColors.setListViewHeader(new List<cylatroListViewExHeader>()
            {                
                new cylatroListViewExHeader(1,0, "Name", "cName"){ Size = 250 },
                new cylatroListViewExHeader(2,0, "Beschreibung", "cBeschreibung"),
            });

            lvColors.setDataObjectList<cylatroListViewexcolor>(lMyColors, false);

            lvSubColors.ListViewID = 150;
            lvSubColors.setListViewHeader(new List<cylatroListViewExHeader>()
            {
                new cylatroListViewExHeader(1,0, "Beschreibung", "cBeschreibung"){ Size = 250 },
                new cylatroListViewExHeader(3,0, "Farbe", "cFarbe"),
            });
        }

        /// <summary>
        /// Die Listen werden auf die Standard Einstellungen zurückgesetzt
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cylatroComboBoxFilterItem oCombo = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;

            //Lösch abfragen auf jeden fall machen da bei rücksetzen sonst nicht mehr möglich wäre
            DB.executeCommandSQL(string.Format(cDeleteColor, nListViewId, oCombo.Value, cbAllComputers.Checked ? "" : Dns.GetHostName().Replace("'", "''")));

            //Farben der Spalten der ListView neu generieren
            generateColors(true);
            //Tabelle mit Daten aus der Datenbank neu befüllen
            lvColors.setDataObjectList<cylatroListViewexcolor>(lMyColors, false);            
        }

        /// <summary>
        /// Die Listen mit den Farben aus der Datenbank abfragen und speichern
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            cylatroComboBoxFilterItem oCombo = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;

            // Existing rows for this user and scope are removed first, so the inserts below
            // replace them instead of adding duplicates.
            DB.executeCommandSQL(string.Format(cDeleteColor, nListViewId, oCombo.Value, cbAllComputers.Checked ? "" : Dns.GetHostName().Replace("'", "''")));

            foreach (cylatroListViewexcolor color in lMyColors)
            {
                // Each checked color gets one row per sub color. The value is "R;G;B" and
                // nSubColorID identifies the sub color.
                if (color.Checked)
                {
                    foreach (cylatroObject data in color.SubColors)
                    {
                        cylatroListViewexcolor newColor = new cylatroListViewexcolor();

                        newColor.kBenutzer = int.Parse(oCombo.Value);
                        // Records which logged-in user wrote the row, even when saving for someone
                        // else.
                        newColor.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                        newColor.nListViewID = nListViewId;
                        // Unlike the delete, this value is not quote-escaped, because it is
                        // assigned to a field and not formatted into SQL here.
                        newColor.cRechnername = cbAllComputers.Checked ? "" : Dns.GetHostName();
                        newColor.nColorID = color.nColorID;
                        newColor.nSubColorID = data.getInt("nSubColorID", false);
                        newColor.cRGB = data.@get("cColor", true);

                        newColor.kListViewExColor = newColor.insertInDB();
                    }
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Schließt die Form und setzt das Ergebnis auf Abort
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            // If the logged-in user's own settings were saved while switching users, Cancel still
            // reports OK so the caller applies them.
            if (!bThisUserSaved)
            {
                DialogResult = DialogResult.Abort;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        /// <summary>
        /// Wird aufgerufen wenn im Dialog eine neue Zeile der ListView ausgewählt wird und füllt die SubColor ListView
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void lvColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvColors.SelectedIndices.Count > 0)
            {
                // The column is looked up by its header text, so it must stay equal to the "Farbe"
                // header set in the constructor.
                int nWertIndex = lvSubColors.getHeaderIndex("Farbe");

                cylatroListViewexcolor oParentColor = (cylatroListViewexcolor)lvColors.SelectedCYLATROObjects[0];

                // Only checked colors show their sub colors. Unchecked ones get an empty list, so
                // their sub colors cannot be edited.
                if (oParentColor.Checked)
                {
                    lvSubColors.setDataObjectList<cylatroObject>(oParentColor.SubColors, false);

                    for (int i = 0; i < lvSubColors.VirtualListSize; i++)
                    {
                        ListViewItem lvi = lvSubColors.getLVI(i);
                        // cColor has the form "R;G;B", for example "255;165;0" gives orange. A
                        // value that is not three numbers makes int.Parse or the index throw.
                        string[] cColors = ((cylatroObject)lvi.Tag).@get("cColor", true).Split(';');
                        Color color = Color.FromArgb(int.Parse(cColors[0]), int.Parse(cColors[1]), int.Parse(cColors[2]));
                        lvi.SubItems[nWertIndex].BackColor = color;
                    }
                }
                else
                {
                    lvSubColors.setDataObjectList<cylatroObject>(new cylatroObjectList<cylatroObject>(), false);
                    return;
                }
            }
            else
            {
                lvSubColors.setDataObjectList<cylatroObject>(new cylatroObjectList<cylatroObject>(), false);
                return;
            }
        }

        /// <summary>
        /// Selektiert einen SubColor in der SubColor ListView, startet den ColorPicker und speichert die neuen Farben
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void lvSubColors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = null;
            int nColumnID = lvSubColors.GetSubItemAt(e.X, e.Y, out lvi);
            cylatroListViewExHeader cylatroColumn = lvSubColors.GetHeaderByIndex(nColumnID);

            // HeaderID 3 is the "Farbe" column defined in the constructor. Double-clicks on other
            // columns are ignored.
            if(cylatroColumn.HeaderID == 3)
            {
                ColorDialog dlg = new ColorDialog();
                
                if(dlg.ShowDialog() == DialogResult.OK)
                {            
                    lvi.SubItems[nColumnID].BackColor = dlg.Color;
                    ((cylatroObject)lvi.Tag).@set("cColor", dlg.Color.R + ";" + dlg.Color.G + ";" + dlg.Color.B );

                    lvSubColors.UnselectAll();          
                }
            }
        }

        /// <summary>
        /// Generiert alle availableColors und vergleicht sie mit den in der Datenbank gespeicherten und überschreibt sie mit diesen.
        /// Die fertiggestellten Farben werden in der Liste lMyColors gesammelt
        /// </summary>
        private void generateColors(bool bReset = false)
        {
            // Rebuilt from scratch on every call, so the dravidor must be rebound to the new
            // lMyColors afterwards.
            lMyColors = new cylatroListViewexcolorList();

            foreach (cylatroListViewExColor availableItem in lColorsAvailable)
            {
                bool bFoundColorInDB = false;
                cylatroListViewExColor currentItem = null;

                foreach (cylatroListViewExColor colorItem in lColorsEnabled)
                {
                    // Colors are matched by ColorID only. The first enabled entry with that ID
                    // wins.
                    if (colorItem.ColorID == availableItem.ColorID)
                    {
                        bFoundColorInDB = true;
                        currentItem = colorItem;
                        break;
                    }
                }

                if (!bFoundColorInDB || bReset)
                {
                    //Der Color ist noch nicht in der Datenbank vorhanden. Wir nehmen die Default Belegung.
                    currentItem = availableItem;
                }

                //Beschreibung suchen
                cylatroListViewexcolor dbColor = new cylatroListViewexcolor();

                // HeaderID 0 means the color applies to the whole row. For any other ID the
                // description comes from the matching column. If no column matches, cBeschreibung
                // stays unset.
                if (currentItem.HeaderID == 0)
                {
                    dbColor.addOrSetMember("cBeschreibung", "Ganze Zeile", SqlDbType.VarChar);
                }
                else
                {
                    string cDescr = "";

                    foreach (cylatroListViewExHeader m in lHeader)
                    {
                        if (m.HeaderID == currentItem.HeaderID)
                        {
                            cDescr = m.cCustomName;
                            dbColor.addOrSetMember("cBeschreibung", cDescr, SqlDbType.VarChar);
                            break;
                        }
                    }
                }


            @dbColor.addOrSetMember("cName", currentItem.Name, SqlDbType.VarChar);
            dbColor.nColorID = currentItem.ColorID;
            // Host and user here are always the current ones. Saving builds new objects from the
            // combo selection and the all-computers option, so these values are not the ones that
            // get stored.
            dbColor.cRechnername = Dns.GetHostName();
            dbColor.kBenutzer = DB.kAngemeldeterBenutzer;
            dbColor.nListViewID = currentItem.ListViewID;

            foreach (cylatroListViewExSubColorObject subData in currentItem.lSubColors)
            {
                cylatroObject subColor = new cylatroObject();

                subColor.addOrSetMember("cBeschreibung", subData.Beschreibung, SqlDbType.VarChar);
                // The ID is stored as a string typed Int and is read back with getInt when saving.
                subColor.addOrSetMember("nSubColorID", subData.SubColorID.ToString(), SqlDbType.Int);
                subColor.addOrSetMember("cWert", subData.Wert, SqlDbType.VarChar);
                // Same "R;G;B" format that the dravidor and the save code parse.
                subColor.addOrSetMember("cColor", subData.color.R + ";" + subData.color.G + ";" + subData.color.B, SqlDbType.VarChar);

                dbColor.SubColors.Add(subColor);
            }

            lMyColors.Add(dbColor);
            }
        }

        /// <summary>
        /// Methode zum wechseln zwischen Benutzern, speichern einstellungen für andere Benutzer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBenutzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            //War eine rechte seite zuvor aktiv?
            if (oItemSelected != null)
            {
                //Frage ob gespeichert werden soll
                if (MessageBox.Show(string.Format("Sollen die Farbeinstellungen für den Benutzer '{0}' gespeichert werden?", oItemSelected.Name), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Must run before oItemSelected is reassigned below. btnSave_Click saves for
                    // oItemSelected, which is still the previous user at this point, while the
                    // combo already shows the new one.
                    btnSave_Click(null, null);
                }

                // The next user starts from the default colors, so colors that user has not
                // stored do not keep the previous user's ones.
                lColorsEnabled = new List<cylatroListViewExColor>();
                foreach (cylatroListViewExColor availableColor in lColorsAvailable)
                {
                    cylatroListViewExColor oColor = new cylatroListViewExColor();
                    oColor.cylatroIClonable(availableColor);
                    lColorsEnabled.Add(oColor);
                }
            }

            //setzen farben zurück
            generateColors(true);

            //Ausgewählten Benutzer holen
            cylatroComboBoxFilterItem oCombo = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;
            // From here on oItemSelected is the user that the next prompt refers to.
            oItemSelected = oCombo;

            // Loads the rows for the selected user in the current scope, meaning this computer, or
            // all computers when cbAllComputers is checked.
            cylatroListViewexcolorList lColorsToChange = new cylatroListViewexcolorList();
            
            //Ausgewählten Benutzer gespeicherte Farbeinstellungen holen
            lColorsToChange.fillListFromDB(string.Format(cSelectColor, nListViewId, oCombo.Value, cbAllComputers.Checked ? "" : Dns.GetHostName().Replace("'", "''")), true, new pelriTix[0]);

            //Farbeinstellungen durchgehen und Aufsetzen.
            foreach (cylatroListViewexcolor colorInDb in lColorsToChange)
            {
                foreach (cylatroListViewExColor colorFromCode in lColorsEnabled)
                {
                    // Stored rows are matched to colors by nColorID and to sub colors by
                    // nSubColorID. Rows without a match are ignored.
                    if (colorFromCode.ColorID == colorInDb.nColorID)
                    {
                        foreach (cylatroListViewExSubColorObject subcolorFromCode in colorFromCode.lSubColors)
                        {
                            if (subcolorFromCode.SubColorID == colorInDb.nSubColorID)
                            {
                                if (!string.IsNullOrEmpty(colorInDb.cRGB))
                                {
                                    string[] splitString = colorInDb.cRGB.Split(';');

                                    // Values that are empty or do not have exactly three parts
                                    // leave the sub color unchanged. Non-numeric parts make
                                    // int.Parse throw.
                                    if (splitString.Length == 3)
                                    {
                                        int nColorR = int.Parse(splitString[0]);
                                        int nColorG = int.Parse(splitString[1]);
                                        int nColorB = int.Parse(splitString[2]);

                                        Color cColor = Color.FromArgb(nColorR, nColorG, nColorB);

                                        // This writes into the lColorsEnabled objects themselves,
                                        // so the next generateColors() call picks the colors up.
                                        subcolorFromCode.color = cColor;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Ansicht Aktualisieren
            generateColors();
            // Rebinds because generateColors() replaced lMyColors with a new list.
            lvColors.setDataObjectList<cylatroListViewexcolor>(lMyColors, false);
        }

        /// <summary>
        /// Methode zum speichern der farben für andere Benutzer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //Nehmen letzte bekannte Auswahl
            cylatroComboBoxFilterItem oCombo = oItemSelected;

            //Löschen vorhandene Einstellungen
            DB.executeCommandSQL(string.Format(cDeleteColor, nListViewId, oCombo.Value, cbAllComputers.Checked ? "" : Dns.GetHostName().Replace("'", "''")));

            foreach (cylatroListViewexcolor color in lMyColors)
            {
                if (color.Checked)
                {
                    foreach (cylatroObject data in color.SubColors)
                    {
                        cylatroListViewexcolor newColor = new cylatroListViewexcolor();
                        
                        newColor.kBenutzer = int.Parse(oCombo.Value);
                        newColor.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                        newColor.nListViewID = nListViewId;
                        newColor.cRechnername = cbAllComputers.Checked ? "" : Dns.GetHostName();
                        newColor.nColorID = color.nColorID;
                        newColor.nSubColorID = data.getInt("nSubColorID", false);
                        newColor.cRGB = data.@get("cColor", true);

                        newColor.kListViewExColor = newColor.insertInDB();
                    }
                }
            }

            // Only a save for the logged-in user sets the flag, so Cancel returns OK only when the
            // user's own colors changed.
            if (oCombo.Value == DB.kAngemeldeterBenutzer.ToString())
            {
                bThisUserSaved = true;
            }
        }
    }
}
