/*
 * Loads and restores the statistics management screen: the evaluation-type and folder trees, the
 * template list, the general tab's combo boxes and the settings tab pages shown for a type. Each
 * visible settings page carries a cylatroStatistikControlTab in its Tag, whose SQL lists
 * ResetTabControls clears and addOriginalJoinsAndGroupBysToTabPage refills, so loadTabpages must
 * assign that Tag before those run. saveStatistikSteuerelemente turns the nested settings controls
 * into name/value pairs on a template, and loadStatistikSteuerelement finds controls by the same
 * names and writes the values back. Templates can be stepped through via the current linked-list
 * node, and chart settings are applied from the template's key/value list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik
{
    public partial class StatistikverwaltungForm
    {
        /// <summary>
        /// Setzt alle Controls zurück
        /// </summary>
        private void ResetTabControls()
        {
            //Ausblenden der Zusammenfassung (nur abhängig von Einstellungen)
            this.tcEinstellungen.TabPages.Remove(this.tpZusammenfassung);

            //Wheres löschen
            foreach (TabPage item in this.tcEinstellungen.TabPages)
            {
                ((cylatroStatistikControlTab)item.Tag).SQLWheres.Clear();
                ((cylatroStatistikControlTab)item.Tag).SQLJoins.Clear();
                ((cylatroStatistikControlTab)item.Tag).SQLHavings.Clear();
                ((cylatroStatistikControlTab)item.Tag).SQLGroupBys.Clear();
            }
        }

        /// <summary>
        /// Refills a tab's joins and group-bys from the tab with the same name in an unmodified
        /// evaluation type, typically after ResetTabControls emptied them; wheres and havings are
        /// not restored here.
        /// </summary>
        private void addOriginalJoinsAndGroupBysToTabPage(cylatroStatistikauswertungstyp oOriginalStatistikAuswertungsTyp, TabPage oTabPage)
        {
            // Joins are copied only while the tab has none, so a second call does not add them
            // twice and existing joins are kept.
            if (((cylatroStatistikControlTab)oTabPage.Tag).SQLJoins.Count == 0)
            {
                foreach (cylatroStatistikControlTab item in oOriginalStatistikAuswertungsTyp.StatistikControlTabs)
                {
                    // Matching relies on the tab page's Name equalling the tab definition's cName;
                    // if several definitions share the name, all of their joins are appended.
                    if (item.cName == oTabPage.Name)
                    {
                        foreach (string join in item.SQLJoins)
                        {
                            ((cylatroStatistikControlTab)oTabPage.Tag).SQLJoins.Add(join);
                        }
                    }
                }
            }

            // Checked on its own, so a tab that still has joins but no group-bys gets only its
            // group-bys back.
            if (((cylatroStatistikControlTab)oTabPage.Tag).SQLGroupBys.Count == 0)
            {
                foreach (cylatroStatistikControlTab item in oOriginalStatistikAuswertungsTyp.StatistikControlTabs)
                {
                    if (item.cName == oTabPage.Name)
                    {
                        foreach (string groupby in item.SQLGroupBys)
                        {
                            ((cylatroStatistikControlTab)oTabPage.Tag).SQLGroupBys.Add(groupby);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Läd die TreeViews mit Auswertungstypen und Ordnern
        /// </summary>
        private void loadTreeViews()
        {
            cylatroStatistikauswertungstypList oStatistikauswertungstypList = new cylatroStatistikauswertungstypList();
            cylatroStatistikvorlageList oVorlagen = new cylatroStatistikvorlageList();

            // The trees are emptied first so that reloading replaces their nodes instead of
            // appending to them.
            oVorlagen.Clear();
            oStatistikauswertungstypList.Clear();
            tvTyp.Nodes.Clear();
            tvOrdner.Nodes.Clear();

            oVorlagen.getAllObjects();
            // Sorted, so the type tree shows the types in that order.
            oStatistikauswertungstypList.getAllObjectsSorted();

            //Auswertungstypen laden
            foreach (cylatroStatistikauswertungstyp item in oStatistikauswertungstypList)
            {
                TreeNode oNode = tvTyp.Nodes.Add(item.cName);
                // The node shows the type's name, and its Tag holds the type object itself.
                oNode.Tag = item;
            }

            #region Ordner laden

            // Folders whose parent key is 0 form the first level under the synthetic root node.
            cylatroStatistikvorlageordnerList oOrdner = cylatroStatistikvorlageordner.getChildren(0);

            #region Standardordner

            //Beginnen die ersten Ebene die Kinder zu holen

            //Node fürs Root
            cylatroStatistikvorlageordner oOrdnerRoot = new cylatroStatistikvorlageordner();
            // The root gets key 0, the same key used as parent for the first level;
            // loadVorlagen(int) lists nothing for 0.
            oOrdnerRoot.kStatistikVorlageOrdner = 0;
            // The root's caption comes from the name table entry for the Standard folder.
            oOrdnerRoot.cName = cylatroStatistikvorlageordnerList.VorlageOrdnerNamen[cylatroStatistikvorlageordnerList.VorlageOrdner.Standard];
            TreeNode oNodeOrdnerRoot = tvOrdner.Nodes.Add(oOrdnerRoot.cName);
            oNodeOrdnerRoot.Tag = oOrdnerRoot;
            //Nodes für die Standardordner
            foreach (cylatroStatistikvorlageordner item in oOrdner)
            {
                // Each first-level folder loads only its direct children, because
                // loadTreeViewNodeChildren does not recurse, so the tree stops two levels below
                // the root.
                TreeNode oNodeChild = oNodeOrdnerRoot.Nodes.Add(item.cName);
                oNodeChild.Tag = item;
                this.loadTreeViewNodeChildren(oNodeChild);
            }

            #endregion

            //Auswahl selektieren
            if (tvVorlagen.Nodes.Count > 0)
            {
                // If the template tree already shows entries, it is reloaded from the folder of
                // its first template, so the list reflects current data after the trees are
                // rebuilt.
                loadVorlagen(((cylatroStatistikvorlage)tvVorlagen.Nodes[0].Tag).kStatistikVorlageOrdner);
            }

            // Expanding all makes every loaded folder visible straight away.
            tvOrdner.ExpandAll();

            #endregion
        }

        /// <summary>
        /// Läd die Kinder eines Nodes
        /// </summary>
        /// <param name="oNode">Das Node</param>
        private void loadTreeViewNodeChildren(TreeNode oNode)
        {
            // The node's Tag must be a folder object; its key is used as the parent key for the
            // query.
            cylatroStatistikvorlageordnerList oChildren = cylatroStatistikvorlageordner.getChildren(((cylatroStatistikvorlageordner)oNode.Tag).kStatistikVorlageOrdner);
            foreach (cylatroStatistikvorlageordner item in oChildren)
            {
                // The child nodes are added without loading their own children.
                TreeNode oNodeChild = oNode.Nodes.Add(item.cName);
                oNodeChild.Tag = item;
            }
        }

        /// <summary>
        /// Füllt die Comboboxen des Tabs mit YAxis, XAxis
        /// </summary>
        /// <param name="oStatistikauswertungstyp"></param>
        private void fillTabGeneral(cylatroStatistikauswertungstyp oStatistikauswertungstyp)
        {
            // With no type the combo boxes keep their previous contents.
            if (oStatistikauswertungstyp != null)
            {
                // Cleared first so that switching types replaces the entries rather than mixing
                // two types' entries.
                cbX.Items.Clear();
                cbSeries.Items.Clear();
                cbTime.Items.Clear();

                // For a type named "Umsatz" the label reads "Umsatz pro:".
                lblType.Text = oStatistikauswertungstyp.cName + " pro:";

                // Added before the type's series entries, so index 0 is always this "no split"
                // choice.
                cbSeries.Items.Add("Nicht auffächern");
                cbX.Items.AddRange(oStatistikauswertungstyp.StatistikControlItemX.ToArray());
                cbSeries.Items.AddRange(oStatistikauswertungstyp.StatistikControlItemSeries.ToArray());
                cbTime.Items.AddRange(oStatistikauswertungstyp.StatistikControlItemTimes.ToArray());

                // The period is preset to this text only when the type offers any period entries.
                if (cbTime.Items.Count > 0)
                {
                    cbTime.Text = "Dieses Jahr";
                }
                //Auswahl selektieren
                if (cbX.Items.Count > 0)
                {
                    cbX.SelectedIndex = 0;
                }
                if (cbSeries.Items.Count > 0)
                {
                    // cbSeries always holds at least the "no split" entry, so this selects it.
                    cbSeries.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Läd die Vorlagen eines Ordners
        /// </summary>
        /// <param name="kStatistikVorlageOrdner">Der Ordner</param>
        private void loadVorlagen(int kStatistikVorlageOrdner)
        {
            // Cleared before the check, so a key of 0 or less leaves the template tree empty.
            tvVorlagen.Nodes.Clear();

            if (kStatistikVorlageOrdner > 0)
            {
                // Loads the templates that belong to the given folder key.
                cylatroStatistikvorlageList oVorlagen = new cylatroStatistikvorlageList(kStatistikVorlageOrdner);
                foreach (cylatroStatistikvorlage item in oVorlagen)
                {
                    TreeNode oNode = tvVorlagen.Nodes.Add(item.cName);
                    // The Tag gets a new template object built from the key, not the list item,
                    // and the node text is the template name.
                    oNode.Tag = new cylatroStatistikvorlage(item.kStatistikVorlage, false);
                }
            }
        }

        /// <summary>
        /// Läd die Standardvorlagen eines Auswertungstypes
        /// </summary>
        /// <param name="oStatistikAuswertungstyp"></param>
        private void loadVorlagen(cylatroStatistikauswertungstyp oStatistikAuswertungstyp)
        {
            cylatroStatistikvorlageList oStatistikvorlageList = new cylatroStatistikvorlageList();
            // Fetches the standard templates registered for the type's key.
            oStatistikvorlageList.getStandardVorlagen(oStatistikAuswertungstyp.kStatistikAuswertungstyp);
            this.tvVorlagen.Nodes.Clear();
            foreach (cylatroStatistikvorlage oStatistikVorlage in oStatistikvorlageList)
            {
                TreeNode oNode = this.tvVorlagen.Nodes.Add(oStatistikVorlage.cName);
                // Same Tag pattern as the folder variant: a template object built from the key.
                oNode.Tag = new cylatroStatistikvorlage(oStatistikVorlage.kStatistikVorlage, false);
            }
        }

        /// <summary>
        /// Läd die angezeigten Tabpages anhand des Auswertungstypes
        /// </summary>
        /// <param name="oStatistikauswertungstyp"></param>
        private void loadTabpages(cylatroStatistikauswertungstyp oStatistikauswertungstyp)
        {
            this.TabPagesZurücksetzen();
            if (oStatistikauswertungstyp != null)
            {
                // Pages are added in the order of the type's tab definitions.
                for (int i = 0; i < oStatistikauswertungstyp.StatistikControlTabs.Count; i++)
                {
                    // Definitions without a matching page in lEinstellungenTabPages are skipped
                    // without any message.
                    if (this.lEinstellungenTabPages.ContainsKey(oStatistikauswertungstyp.StatistikControlTabs[i].cName))
                    {
                        // The Tag is set before the page is shown, because ResetTabControls and
                        // the join/group-by code cast every visible page's Tag to a tab
                        // definition.
                        this.lEinstellungenTabPages[oStatistikauswertungstyp.StatistikControlTabs[i].cName].Tag = oStatistikauswertungstyp.StatistikControlTabs[i];
                        this.tcEinstellungen.TabPages.Add(this.lEinstellungenTabPages[oStatistikauswertungstyp.StatistikControlTabs[i].cName]);
                        // The same page serves orders and credit notes; its caption is set every
                        // time, so switching back from a credit type restores "Bestellung".
                        if (oStatistikauswertungstyp.StatistikControlTabs[i].cName == "tpBestellung")
                        {
                            if (oStatistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Common_Custom_Gutschrift_SP ||
                                oStatistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Common_Custom_Gutschrift_Detail)
                            {
                                this.tpBestellung.Text = "Gutschrift";
                            }
                            else
                            {
                                this.tpBestellung.Text = "Bestellung";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Erstellt die Statistiksteuerelemente rekursive
        /// </summary>
        /// <param name="oControl"></param>
        /// <param name="oVorlage"></param>
        private void saveStatistikSteuerelemente(Control oControl, cylatroStatistikvorlage oVorlage)
        {
            //Steuerelemente initialisieren
            foreach (Control oControlTab in oControl.Controls)
            {
                // Becomes false for control types with no value mapping; those are skipped but
                // still searched for children.
                bool saveable = true;
                cylatroStatistiksteuerelement oStatistiksteuerelement = new cylatroStatistiksteuerelement();
                oStatistiksteuerelement.kStatistikVorlage = oVorlage.kStatistikVorlage;
                // The control's Name is the key that loadStatistikSteuerelement uses to find the
                // control again.
                oStatistiksteuerelement.cName = oControlTab.Name;
                string valueString = "";

                // Keine Ahnung warum Reflection nicht gut funktioniert, deswegen hier jetzt GetType().ToString()
                switch (oControlTab.GetType().ToString())
                {
                    case "talteNor.cylatroTextBox":
                        oStatistiksteuerelement.cValue = ((cylatroTextBox)oControlTab).Text;
                        break;
                    case "System.Windows.Forms.DateTimePicker":
                        oStatistiksteuerelement.cValue = ((System.Windows.Forms.DateTimePicker)oControlTab).Text;
                        break;
                    case "talteNor.cylatroComboBoxExt":
                        // With nothing selected the stored value is an empty string.
                        oStatistiksteuerelement.cValue = ((cylatroComboBoxExt)oControlTab).SelectedItem?.ToString() ?? "";
                        break;
                    case "System.Windows.Forms.CheckedListBox":
                        // Only checked items are stored, joined by commas; for items with keys "3"
                        // and "7" the value becomes "3,7".
                        foreach (cylatroClbItem item in ((System.Windows.Forms.CheckedListBox)oControlTab).CheckedItems)
                        {
                            if (valueString.Length > 0)
                                valueString += ",";

                            // An item's identification value is used when it is non-empty,
                            // otherwise its display text; loading applies the same rule.
                            valueString += item.Object.GetIdentificationValue().Length > 0 ? item.Object.GetIdentificationValue() : item.ToString();
                        }

                        oStatistiksteuerelement.cValue = valueString;
                        break;
                    case "System.Windows.Forms.RadioButton":
                        // Stored as "True" or "False", which Convert.ToBoolean reads back on load.
                        oStatistiksteuerelement.cValue = ((System.Windows.Forms.RadioButton)oControlTab).Checked.ToString();
                        break;
                    case "System.Windows.Forms.CheckBox":
                        oStatistiksteuerelement.cValue = ((System.Windows.Forms.CheckBox)oControlTab).Checked.ToString();
                        break;
                    case "talteNor.cylatroListViewEx.cylatroListViewEx":
                        // Every item in the list view is stored, not only selected ones, each by
                        // the identification value of the object in its Tag.
                        for (int i = 0; i < ((cylatroListViewEx)oControlTab).Items.Count; i++)
                        {
                            if (valueString.Length > 0)
                                valueString += ",";

                            valueString += ((cylatroObject)((cylatroListViewEx)oControlTab).Items[i].Tag).GetIdentificationValue();
                        }

                        oStatistiksteuerelement.cValue = valueString;
                        break;
                    default:
                        // Labels, panels, tab pages and similar containers produce no entry.
                        saveable = false;
                        break;
                }
                if (saveable)
                    oVorlage.Steuerelemente.Add(oStatistiksteuerelement);
                // Steuerelemente des Controls rekursiv durchlaufen
                if (oControlTab.Controls.Count > 0)
                {
                    // Recursion is depth-first over all children, so controls nested in panels or
                    // group boxes are saved too.
                    this.saveStatistikSteuerelemente(oControlTab, oVorlage);
                }
            }
        }

        /// <summary>
        /// Läd die Steuerelemente der Vorlage in tcEinstellungen rekursive
        /// </summary>
        /// <param name="oControl"></param>
        /// <param name="oVorlage"></param>
        private void loadStatistikSteuerelemente(Control oControl, cylatroStatistikvorlage oVorlage)
        {
            // With no template nothing is changed.
            if (oVorlage != null)
            {
                foreach (cylatroStatistiksteuerelement oStatistiksteuerelement in oVorlage.Steuerelemente)
                {
                    // Each stored element is searched from tcEinstellungen downward, whatever
                    // control was passed in.
                    loadStatistikSteuerelement(this.tcEinstellungen, oStatistiksteuerelement, oVorlage);
                }
            }
        }

        /// <summary>
        /// Läd das Steuerelement der Vorlage rekursive
        /// </summary>
        /// <param name="oControl"></param>
        /// <param name="oStatistiksteuerelement"></param>
        /// <param name="oVorlage"></param>
        private void loadStatistikSteuerelement(Control oControl, cylatroStatistiksteuerelement oStatistiksteuerelement, cylatroStatistikvorlage oVorlage)
        {
            //Steuerelemente initialisieren
            if (oStatistiksteuerelement != null)
            {
                // All children are visited, and the walk goes on after a match, so every control
                // with that name at any depth receives the value.
                foreach (Control oControlTab in oControl.Controls)
                {
                    if (oControlTab.Name == oStatistiksteuerelement.cName)
                    {
                        // Reflektion funktioniert hier nicht
                        switch (oControlTab.GetType().ToString())
                        {
                            case "talteNor.cylatroTextBox":
                                ((cylatroTextBox)oControlTab).Text = oStatistiksteuerelement.cValue;
                                break;
                            case "System.Windows.Forms.DateTimePicker":
                                // && binds tighter than ||, so the picker is set for
                                // "Benutzerdefiniert", or when the period has a hyphen after its
                                // first character and the text before it, shortened by two more
                                // characters, parses as a date.
                                if (oVorlage.cZeitraum == "Benutzerdefiniert" ||
                                    oVorlage.cZeitraum.IndexOf("-", StringComparison.Ordinal) > 0
                                    && DateTime.TryParse(oVorlage.cZeitraum.Substring(0, oVorlage.cZeitraum.IndexOf("-", StringComparison.Ordinal) - 2), out DateTime o))
                                {
                                    ((System.Windows.Forms.DateTimePicker)oControlTab).Value = DateTime.Parse(oStatistiksteuerelement.cValue);
                                }
                                break;
                            case "talteNor.cylatroComboBoxExt":
                                ((cylatroComboBoxExt)oControlTab).Text = oStatistiksteuerelement.cValue;
                                break;
                            case "System.Windows.Forms.CheckedListBox":
                                // Split always yields at least one entry, so this check always
                                // passes; an empty stored value gives one empty entry, which
                                // unchecks every item whose key text is not empty.
                                List<string> oValues = oStatistiksteuerelement.cValue.Split(',').ToList();
                                if (oValues.Count > 0)
                                {
                                    for (int i = 0; i < ((System.Windows.Forms.CheckedListBox)oControlTab).Items.Count; i++)
                                    {
                                        cylatroClbItem item = (cylatroClbItem)((System.Windows.Forms.CheckedListBox)oControlTab).Items[i];
                                        // Each item is checked or unchecked according to whether
                                        // its key is in the stored list, so a restore also clears
                                        // earlier checks.
                                        if (oValues.Contains((item.Object.GetIdentificationValue().Length > 0 ? item.Object.GetIdentificationValue() : item.ToString())))
                                        {
                                            ((System.Windows.Forms.CheckedListBox)oControlTab).SetItemChecked(i, true);
                                        }
                                        else
                                        {
                                            ((System.Windows.Forms.CheckedListBox)oControlTab).SetItemChecked(i, false);
                                        }
                                    }
                                }
                                break;
                            case "talteNor.cylatroListViewEx.cylatroListViewEx":
                                // Reuses the variable declared in the CheckedListBox case, since
                                // all switch sections share one scope.
                                oValues = oStatistiksteuerelement.cValue.Split(',').ToList();
                                // Only these two list views are restored; other list views of this
                                // type keep their items.
                                switch (oControlTab.Name)
                                {
                                    case "lvArtikelAuswahl":
                                        jallaZaList oArtikelList = new jallaZaList();
                                        foreach (string stringValue in oValues)
                                        {
                                            // Empty entries are skipped, so an empty stored value
                                            // gives an empty list; a non-numeric entry makes
                                            // Convert.ToInt32 throw FormatException.
                                            if (stringValue.Length > 0)
                                                oArtikelList.Add(new jallaZa(Convert.ToInt32(stringValue)));
                                        }
                                        ((cylatroListViewEx)oControlTab).setDataObjectList<jallaZa>(oArtikelList, false);
                                        break;
                                    case "lvKundenAuswahl":
                                        cylatroKundeList oKundeList = new cylatroKundeList();
                                        foreach (string stringValue in oValues)
                                        {
                                            // Each stored key becomes a customer object built from
                                            // that key, as with articles above.
                                            if (stringValue.Length > 0)
                                                oKundeList.Add(new cylatroKunde(Convert.ToInt32(stringValue)));
                                        }
                                        ((cylatroListViewEx)oControlTab).setDataObjectList<cylatroKunde>(oKundeList, false);
                                        break;
                                }
                                break;
                            case "System.Windows.Forms.RadioButton":
                                ((System.Windows.Forms.RadioButton)oControlTab).Checked = Convert.ToBoolean(oStatistiksteuerelement.cValue);
                                break;
                            case "System.Windows.Forms.CheckBox":
                                ((System.Windows.Forms.CheckBox)oControlTab).Checked = Convert.ToBoolean(oStatistiksteuerelement.cValue);
                                break;
                            // Unmapped control types are left as they are.
                            default:
                                break;
                        }
                    }
                    // Steuerelemente des Controls rekursiv durchlaufen
                    if (oControlTab.Controls.Count > 0)
                    {
                        // The same element is passed down, so the name search covers the whole
                        // subtree.
                        this.loadStatistikSteuerelement(oControlTab, oStatistiksteuerelement, oVorlage);
                    }
                }
            }
        }

        /// <summary>
        /// Lädt die nächste Vorlage
        /// </summary>
        private void loadNextVorlage()
        {
            // Without a current node nothing happens.
            if (oStatistikVorlagenNode != null)
            {
                // At the last node the position stays, and the same template is assigned again
                // below.
                if (oStatistikVorlagenNode.Next != null)
                {
                    // With three templates and the first current, moving next reaches the middle
                    // one and leaves btnVor enabled; moving again reaches the last and disables
                    // it.
                    oStatistikVorlagenNode = oStatistikVorlagenNode.Next;
                    btnZurueck.Enabled = true;
                    btnVor.Enabled = oStatistikVorlagenNode.Next != null;
                }

                //Tag setzen
                StatistikVorlage = (cylatroStatistikvorlage)oStatistikVorlagenNode.Value;
            }
        }

        /// <summary>
        /// Lädt die vorherige Vorlage
        /// </summary>
        private void loadPreviousVorlage()
        {
            // Mirrors loadNextVorlage, walking toward the start of the list.
            if (oStatistikVorlagenNode != null)
            {
                if (oStatistikVorlagenNode.Previous != null)
                {
                    // Moving back always makes forward possible again; btnZurueck stays enabled
                    // only while an earlier node exists.
                    oStatistikVorlagenNode = oStatistikVorlagenNode.Previous;
                    btnVor.Enabled = true;
                    btnZurueck.Enabled = oStatistikVorlagenNode.Previous != null;
                }

                //Tag setzen
                StatistikVorlage = (cylatroStatistikvorlage)oStatistikVorlagenNode.Value;
            }
        }

        /// <summary>
        /// Läd die ChartEinstellungen der Vorlage
        /// </summary>
        /// <param name="oVorlage"></param>
        private void loadChartSettings(cylatroStatistikvorlage oVorlage)
        {
            // With no template the chart controls keep their current values.
            if (oVorlage != null)
            {
                //Steuerelemente laden
                foreach (cylatroStatistikvorlagecharteinstellung oStatistikvorlagecharteinstellung in oVorlage.ChartEinstellungen)
                {
                    // Keys are compared exactly and case-sensitively; unknown keys are ignored,
                    // and a later duplicate key overrides an earlier one.
                    switch (oStatistikvorlagecharteinstellung.cName)
                    {
                        case "3DAktiv":
                            cb3dAktivieren.Checked = Convert.ToBoolean(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "TRENDANZEIGEN":
                            cbShowTrendLine.Checked = Convert.ToBoolean(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "RotationHorizontal":
                            // TrackBar.Value throws ArgumentOutOfRangeException when the stored
                            // number lies outside the bar's Minimum..Maximum.
                            trbRotationHorizontal.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "RotationVertikal":
                            trbRotationVertikal.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "Diagrammtyp":
                            // The stored integer is cast to SeriesChartType and wrapped in
                            // DiagrammTyp, whose text then selects the matching combo entry.
                            cbDiagrammTyp.Text = new DiagrammTyp((System.Windows.Forms.DataVisualization.Charting.SeriesChartType)Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue)).ToString();
                            break;
                        case "GRAPHENTIEFE":
                            trbTiefenGraph.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "KOORDINATENTIEFE":
                            trbTiefenKoordinaten.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "PERSPEKTIVE":
                            trbPerspektive.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "Transparent":
                            trbTransparenz.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            // The checkbox follows the stored amount: 40 checks it, 0 unchecks it.
                            cbTransparent.Checked = trbTransparenz.Value > 0 ? true : false;
                            break;
                        case "Linienbreite":
                            trbLinienBreite.Value = Convert.ToInt32(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        case "SaeulenStattBalken":
                            cbShowCylinders.Checked = Convert.ToBoolean(oStatistikvorlagecharteinstellung.cValue);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
