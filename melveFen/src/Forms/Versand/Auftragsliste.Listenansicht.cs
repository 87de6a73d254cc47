/*
 * Drives the order list and its positions pane in this part of the form. Selecting orders in
 * listViewAuftraege loads the positions of a single selected order into listViewPositionen, sets
 * the button states and hands the selected order keys to the output control. The filter and combo
 * box handlers store their value in the shared fields (kWarenlager, zusatzfilter1, zusatzfilter2)
 * and call initialize with the current aktuellerTyp, emptying the positions pane first. Delivery
 * opens a delivery-note dialog for one order or runs silent mode for several, and the message
 * button builds one data row per selected order for the message dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Ausgabe;
using melveFen.Forms.Versand.Auslieferungsprozess;
using melveFen.Forms.Versand.Lieferschein;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using valbeRex;
using prireTec;
using prireTec.classes.solsaTec;
using lanvaFen;
using JetBrains.Annotations;

namespace melveFen.Forms.Versand
{
    // ReSharper disable once InconsistentNaming
    public partial class Auftragsliste : cylatroForm, IRefreshAble
    {
        /// <summary>
        /// The interface refresh reloads the order list with refreshData(false) and empties the
        /// positions pane, so positions from an earlier selection do not stay shown.
        /// </summary>
        void talteNor.cylatroForm.IRefreshAble.refreshData()
        {
            listViewAuftraege.refreshData(false);
            listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
        }

        /// <summary>
        /// Unlike the filter handlers, which pass vollstaendigLaden, this always re-runs initialize
        /// for the current list type with the flag set to true.
        /// </summary>
        public void refreshListViews()
        {
            initialize(aktuellerTyp, true);
        }

        /// <summary>
        /// Returns an empty list when c is zero or negative. Otherwise it loads the rows from the
        /// stored procedure, appends order property names to matching rows, and for the
        /// Teillieferbar and Alles types writes per-row values into cName.
        /// </summary>
        private cylatroObjectList<cylatroObject> ladePositionen(long c)
        {
            var positionen = new cylatroObjectList<cylatroObject>();

            if (c > 0)
            {
                // With no warehouse selected (kWarenlager 0), the procedure gets the checkbox
                // state twice followed by fixed arguments. With a warehouse, it gets zeros in
                // those slots, then the order key and the warehouse key.
                if (kWarenlager == 0)
                {
                    positionen.fillListFromDB(
                        string.Format(
                            "EXEC looseListOrder '{0}', '{1}', '{2}', '{3}', '{4}', '{5}'",
                            checkBoxFilter.Checked ? "1" : "0", checkBoxFilter.Checked ? "1" : "0", "" + c, 2, 50, 5), true);
                }
                else
                {
                    positionen.fillListFromDB(
                        string.Format(
                            "EXEC looseListOrder 0, 0, '{0}', '{1}', '{2}'",
                            c, kWarenlager, 2), true);

                }

                // Properties are loaded for order c and matched to rows by comparing kPos with
                // kBestellPos. A property with no matching row is skipped.
                var eigenschaften = new cylatroBestelleigenschaftList();
                eigenschaften.fillByBestellung(c);
                foreach (var eigenschaft in eigenschaften)
                {
                    var position = positionen.FirstOrDefault(o => o.getDouble("kPos", false) == eigenschaft.getDouble("kBestellPos", false));
                    if (position != null)
                    {
                        // Joins names with ", ". For example, a row whose cName is empty gets
                        // "Rot" from its first property, and a second property "Gross" turns it
                        // into "Rot, Gross".
                        position.addOrSetMember("cName",
                                            (position.@get("cName", true).Length == 0
                                                ? eigenschaft.@get("cName", true)
                                                : position.@get("cName", true) + ", " + eigenschaft.@get("cName", true)),
                                            System.Data.SqlDbType.VarChar);
                    }
                }

                // The component pass below runs only for these two list types. For the other types
                // the rows are returned with just the property names merged in.
                if (aktuellerTyp == AuftragslisteType.Teillieferbar || aktuellerTyp == AuftragslisteType.Alles)
                {
                    // Keys in this dictionary come from two sources: nInventur values of "T" rows
                    // and kArtikel values of components. A key seen a second time is set to 30.
                    var stuecklistenStatus = new Dictionary<int, int>();
                    foreach (var stueckliste in positionen.Where(o => o["cArtikelTyp"] == "T"))
                    {
                        // A "T" row without an article stores its nWarenkorbPos under its
                        // nInventur on first sight. A repeated nInventur overwrites the stored
                        // value with 30.
                        if (stueckliste.getInt("kArtikel", false) == 0)
                        {
                            if (stuecklistenStatus.ContainsKey(stueckliste.getInt("nInventur", false)))
                            {
                                stuecklistenStatus[stueckliste.getInt("nInventur", false)] = 30;
                            }
                            else
                                stuecklistenStatus.Add(stueckliste.getInt("nInventur", false), stueckliste.getInt("nWarenkorbPos", false));

                        }
                        else
                        {
                            // A "T" row with an article loads that article and walks only its
                            // components of type Standard. kArtikel is cast to int so it fits the
                            // dictionary key type.
                            var artikel = new jallaZa(stueckliste.getInt("kArtikel", false));
                            foreach (var komponente in artikel.StuecklistenKomponenten.Where(o => o.Artikeltyp == ArtikelTyp.Standard))
                            {
                                // A component already present marks both itself and the current
                                // row's nInventur as 30. addOrSet is used for the row key because
                                // that key may not exist yet.
                                if (stuecklistenStatus.ContainsKey((int) komponente.kArtikel))
                                {
                                    stuecklistenStatus[(int) komponente.kArtikel] = 30;
                                    stuecklistenStatus.addOrSet(stueckliste.getInt("nInventur", false), 30);
                                }
                                else
                                {
                                    // A component seen for the first time is recorded with 0.
                                    stuecklistenStatus.Add((int) komponente.kArtikel, 0);
                                }
                            }
                        }
                    }

                    // Each "A" row whose nInventur is a key has its cName replaced by the stored
                    // number. This replaces any property names merged into that row above.
                    foreach (var artikelPosition in positionen.Where(o => o["cArtikelTyp"] == "A"))
                    {
                        if (stuecklistenStatus.ContainsKey(artikelPosition.getInt("nInventur", false)))
                        {
                            artikelPosition.set("cName", stuecklistenStatus[artikelPosition.getInt("nInventur", false)]);
                        }
                    }
                }
            }

            return positionen;
        }
        
        /// <summary>
        /// Builds the colour scheme for the order list from every stored order colour. Sub-colours
        /// are numbered from 1 in the order the colour list enumerates them.
        /// </summary>
        private cylatroListViewExColor erstelleFarbschema()
        {
            var farbschema = new cylatroListViewExColor(3, farbQuelle, listViewAuftraege.ListViewID, "nFarbe", "kBestellung", "");

            var farben = new cylatroBestellungcolorList();
            farben.getAllObjects();

            var index = 0;
            foreach (var farbe in farben)
            {
                index = index + 1;
                // kColor holds red in its lowest byte, green in the second byte and blue in the
                // third. For example, 33023 (0x80FF) gives rot 255, gruen 128 and blau 0. The
                // masks keep each value within 0 to 255, so Convert.ToByte does not overflow.
                var rot = Convert.ToByte(farbe.kColor & 255);
                var gruen = Convert.ToByte((farbe.kColor & 65280) >> 8);
                var blau = Convert.ToByte((farbe.kColor & 16711680) >> 16);
                var color = Color.FromArgb(rot, gruen, blau);
                farbschema.lSubColors.Add(new cylatroListViewExSubColorObject(index, color, farbe.kColor.ToString(), farbe.cName));
            }

            return farbschema;
        }

        /// <summary>
        /// Acts only when exactly one order is selected. After the payment call, the list is
        /// reloaded with refreshData(true).
        /// </summary>
        [UsedImplicitly]
        private void zahlungSetzen()
        {
            if (listViewAuftraege.SelectedCYLATROObjects.Count == 1)
            {
                CppConnector.Instance.ZahlungSetzen(listViewAuftraege.SelectedCYLATROObjects[0].getInt("kBestellung", false));
                listViewAuftraege.refreshData(true);
            }
        }

        /// <summary>
        /// F3 clears the SQLFrame of the order list.
        /// </summary>
        private void F3Pressed()
        {
            listViewAuftraege.SQLFrame = "";
        }
        /// <summary>
        /// Reads the filter enum from the Data of the selected combo item, then reloads the
        /// filters. An item must be selected, because the SelectedIndex is used as an index into
        /// Items.
        /// </summary>
        private void FilterZusatzinfoPerUserEntscheidung(object sender, EventArgs e)
        {
            FilterZusatzinfo = (ZusatzinfoFilter) ((cylatroComboBoxItem) ((ComboBox) comboBoxZusatzinfo).Items[((ComboBox) comboBoxZusatzinfo).SelectedIndex]).Data;
            loadFilters();
        }

        private void FilterWMSFreigabePerUserEntscheidung(object sender, EventArgs e)
        {
            FilterWMSFreigabe = (WMSFreigabeFilter)((cylatroComboBoxItem)((ComboBox)comboBoxWMSFreigabe).Items[((ComboBox)comboBoxWMSFreigabe).SelectedIndex]).Data;
            loadFilters();
        }

        /// <summary>
        /// Switching the list type re-runs initialize with the chosen type and keeps the current
        /// vollstaendigLaden flag.
        /// </summary>
        private void comboBoxAuftragslisteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            initialize((AuftragslisteType)((cylatroComboBoxItem)((ComboBox)comboBoxAuftragslisteType).SelectedItem).Data, vollstaendigLaden);
        }

        private void listViewAuftraege_SelectionChanged(object sender, EventArgs e)
        {
           // The deliver button is disabled first and re-enabled only when the list type is not
           // one of the four blocked types and at least one order is selected. The message button
           // only needs some selection.
           Cursor.Current = Cursors.WaitCursor;
           buttonAusliefern.Enabled = false;
           buttonNachricht.Enabled = listViewAuftraege.SelectedCYLATROObjects.Any();
            if (aktuellerTyp != AuftragslisteType.NichtLieferbar && aktuellerTyp != AuftragslisteType.KategorieNichtLieferbar && aktuellerTyp != AuftragslisteType.ZahlungErforderlich && aktuellerTyp != AuftragslisteType.EinkaufErforderlich && listViewAuftraege.SelectedCYLATROObjects.lObject.Count > 0)
            {
               buttonAusliefern.Enabled = true;
            }

            cylatroObjectList<cylatroObject> positionen;
            // Positions are loaded only when exactly one order is selected. With zero or several
            // orders selected, the pane gets an empty list.
            if (listViewAuftraege.SelectedCYLATROObjects.lObject.Count == 1)
            {
                positionen = ladePositionen(listViewAuftraege.SelectedCYLATROObjects[0].getInt64("kBestellung", false));
            }
            else
            {
                positionen = new cylatroObjectList<cylatroObject>();
            }
           buttonEinzelAktion1.Enabled = buttonEinzelAktion2.Enabled = listViewAuftraege.SelectedCYLATROObjects.Count == 1;
            listViewPositionen.setDataObjectList(positionen, false);

            // The output control receives the kBestellung of every selected order, and an empty
            // list when nothing is selected.
            ausgabeControl.DataSource =
                 new AuftragAusgabeElement(listViewAuftraege.SelectedCYLATROObjects.Select(o => o.getInt("kBestellung", false)).ToList());
        }

        /// <summary>
        /// Checking items applies the same enabling rule as a selection change, but only ever turns
        /// the deliver button on.
        /// </summary>
        private void listViewAuftraege_ItemsChecked(object sender, EventArgs e)
        {
            if (aktuellerTyp != AuftragslisteType.NichtLieferbar && aktuellerTyp != AuftragslisteType.KategorieNichtLieferbar && aktuellerTyp != AuftragslisteType.ZahlungErforderlich && aktuellerTyp != AuftragslisteType.EinkaufErforderlich && listViewAuftraege.SelectedCYLATROObjects.lObject.Count > 0)
            {
                buttonAusliefern.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the selected warehouse key before re-initializing. A non-zero value makes
        /// ladePositionen use its warehouse query.
        /// </summary>
        private void comboBoxWarenlager_SelectedIndexChanged(object sender, EventArgs e)
        {
            kWarenlager = Convert.ToInt32(((cylatroComboBoxFilterItem) comboBoxWarenlager.SelectedItem).Value);
            initialize(aktuellerTyp, vollstaendigLaden);
        }

        /// <summary>
        /// Resets every filter to its initial value. Each combo box handler is detached while its
        /// index is set to 0, so the reset does not trigger initialize once per box. The backing
        /// fields are then updated by hand, with kWarenlager set straight to 0 rather than read
        /// from the item.
        /// </summary>
        private void buttonFilterZuruecksetzen_Click(object sender, EventArgs e)
        {
            textBoxFilter1.Text = textBoxFilter1.initialValue;
            textBoxFilter2.Text = textBoxFilter2.initialValue;
            textBoxFilter3.Text = textBoxFilter3.initialValue;
            textBoxFilter4.Text = textBoxFilter4.initialValue;
            textBoxFilter5.Text = textBoxFilter5.initialValue;
            
            comboBoxWarenlager.SelectedIndexChanged -= comboBoxWarenlager_SelectedIndexChanged;
            comboBoxWarenlager.SelectedIndex = 0;
            kWarenlager = 0;
            comboBoxWarenlager.SelectedIndexChanged += comboBoxWarenlager_SelectedIndexChanged;
            comboBoxZusatzfilter1.SelectedIndexChanged -= comboBoxZusatzfilter1_SelectedIndexChanged;
            comboBoxZusatzfilter1.SelectedIndex = 0;
            zusatzfilter1 = Convert.ToInt32(((cylatroComboBoxFilterItem)comboBoxZusatzfilter1.SelectedItem).Value);
            comboBoxZusatzfilter1.SelectedIndexChanged += comboBoxZusatzfilter1_SelectedIndexChanged;
            comboBoxZusatzfilter2.SelectedIndexChanged -= comboBoxZusatzfilter2_SelectedIndexChanged;
            comboBoxZusatzfilter2.SelectedIndex = 0;
            zusatzfilter2 = Convert.ToInt32(((cylatroComboBoxFilterItem)comboBoxZusatzfilter2.SelectedItem).Value);
            comboBoxZusatzfilter2.SelectedIndexChanged += comboBoxZusatzfilter2_SelectedIndexChanged;
            erweiterterFilter.reset();
        }

        private void buttonAusliefern_Click(object sender, EventArgs e)
        {
            // The list view is suspended for the whole delivery run and resumed only at the end,
            // after the refresh and the button update.
            SuspendListView();
           buttonAusliefern.Enabled = false;
           Cursor.Current = Cursors.WaitCursor;

            // In debug mode, all selected orders are sorted by dVersanddatum, joined with "-" and
            // opened together in the delivery process dialog. This check blocks only two list
            // types.
            if (cylatroOptions.Debug)
            {
                if (aktuellerTyp != AuftragslisteType.NichtLieferbar && aktuellerTyp != AuftragslisteType.ZahlungErforderlich && listViewAuftraege.SelectedCYLATROObjects.lObject.Count > 0)
                {
                    var trenner = "-";
                    var bestellungen = new cylatroBestellungList(string.Join(trenner, listViewAuftraege.SelectedCYLATROObjects.Cast<cylatroObject>().OrderBy(o => o.get("dVersanddatum")).Select(o => o.get("kBestellung"))));
                    var prozess = new cylatroAuslieferungsprozess();
                    prozess.addOrderRange(bestellungen);
                    prozess.ShowDialog();
                }
            }
            else
            {
                // Outside debug mode, one selected order opens the delivery-note dialog for that
                // order and the current warehouse. After the dialog closes, the list is reloaded
                // and the positions pane emptied.
                if (aktuellerTyp != AuftragslisteType.NichtLieferbar && aktuellerTyp != AuftragslisteType.ZahlungErforderlich && listViewAuftraege.SelectedCYLATROObjects.lObject.Count == 1)
                {
                   var lieferschein = new LieferscheinGUI(listViewAuftraege.SelectedCYLATROObjects[0].getInt64("kBestellung", false), kWarenlager);
                   lieferschein.ShowDialog();
                   listViewAuftraege.refreshData(false);
                   listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
                }

                if (aktuellerTyp != AuftragslisteType.NichtLieferbar && aktuellerTyp != AuftragslisteType.ZahlungErforderlich && listViewAuftraege.SelectedCYLATROObjects.lObject.Count > 1)
                {
                   var trenner = "-";	
                    // Several orders are sorted by dVersanddatum and joined with a trailing "-".
                    // For example, orders 5 and 9, where 9 ships first, become "9-5-" for silent
                    // mode.
                    var bestellungen = string.Join(trenner, listViewAuftraege.SelectedCYLATROObjects.Cast<cylatroObject>().OrderBy(o => o.get("dVersanddatum")).Select(o => o.get("kBestellung"))) + "-";
                    LieferscheinSilentMode.Ausliefern(this, bestellungen, kWarenlager);
                    listViewAuftraege.refreshData(false);
                    listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
                }
            }
            // Whichever path ran, the selection is cleared and the post-delivery refresh runs. The
            // deliver button is then recomputed with the four-type rule against the new selection
            // count.
            listViewAuftraege.UnselectAll();
            nachAuslieferungAktualisieren();
           buttonAusliefern.Enabled = aktuellerTyp != AuftragslisteType.NichtLieferbar && aktuellerTyp != AuftragslisteType.KategorieNichtLieferbar && aktuellerTyp != AuftragslisteType.ZahlungErforderlich && aktuellerTyp != AuftragslisteType.EinkaufErforderlich && listViewAuftraege.SelectedCYLATROObjects.lObject.Count > 0;
            ResumeListView();
        }

 
        /// <summary>
        /// Pressing Enter or changing the text in the filter boxes empties the positions pane,
        /// because the order list is about to change and no order stays selected.
        /// </summary>
        private void filterEingabe1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
            }
        }

        private void textBoxFilter1_TextChanged(object sender, EventArgs e)
        {
            listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
        }

        private void filterEingabe2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
            }
        }

        private void textBoxFilter3_TextChanged(object sender, EventArgs e)
        {
            listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
        }

        private void filterEingabe3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
            }
        }

        private void textBoxFilter4_TextChanged(object sender, EventArgs e)
        {
            listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
        }

        /// <summary>
        /// Each extra filter empties the positions pane, stores the selected item's value as an int
        /// and re-initializes the current list type.
        /// </summary>
        private void comboBoxZusatzfilter1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
            zusatzfilter1 = Convert.ToInt32(((cylatroComboBoxFilterItem)comboBoxZusatzfilter1.SelectedItem).Value);
            initialize(aktuellerTyp, vollstaendigLaden);
        }

        private void comboBoxZusatzfilter2_SelectedIndexChanged(object sender, EventArgs e)
        {
            listViewPositionen.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
            zusatzfilter2 = Convert.ToInt32(((cylatroComboBoxFilterItem)comboBoxZusatzfilter2.SelectedItem).Value);
            initialize(aktuellerTyp, vollstaendigLaden);
        }

        /// <summary>
        /// Runs the delivery only when the button is both enabled and visible. It passes null
        /// sender and arguments, which the click handler does not read.
        /// </summary>
        private void menuItemAusliefern_Click(object sender, EventArgs e)
        {
            if ((buttonAusliefern.Enabled && buttonAusliefern.Visible))
            {
                buttonAusliefern_Click(null, null);
            }
        }

        private void buttonNachricht_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Builds one fresh row per selected order with its kBestellung, kWarenkorb and
            // kWarenkorbpos. The keys of the order's last delivery note and last shipment are
            // added only when they are greater than 0.
            if (listViewAuftraege.SelectedCYLATROObjects.lObject.Count > 0)
            {
                var nachricht = new NachrichtVersenden(false, false);
                var daten = new List<cylatroObject>();
                foreach (var auftrag in listViewAuftraege.SelectedCYLATROObjects)
                {
                    var eintrag = new cylatroObject();
                    eintrag.addOrSetMember("kBestellung", auftrag.@get("kBestellung", true), System.Data.SqlDbType.Int);
                    eintrag.addOrSetMember("kWarenkorb", auftrag.@get("kWarenkorb", true), System.Data.SqlDbType.Int);
                    eintrag.addOrSetMember("kWarenkorbpos", auftrag.@get("kWarenkorbpos", true), System.Data.SqlDbType.Int);
                    var kLieferschein = cylatroLieferscheinList.getLastDeliveryForOrder(auftrag.getInt64("kBestellung", false)).kLieferschein;
                    if (kLieferschein > 0) eintrag.addOrSetMember("kLieferschein", kLieferschein.ToString(), System.Data.SqlDbType.Int);
                    var kVersand = cylatroVersandList.getLastSendingForOrder(auftrag.getInt64("kBestellung", false)).kVersand;
                    if (kVersand > 0) eintrag.addOrSetMember("kVersand", kVersand.ToString(), System.Data.SqlDbType.Int);
                    daten.Add(eintrag);
                }

                nachricht.PushDataList(daten);
                nachricht.ShowDialog();
            }
            else
            {
                // With no order selected, only an information box is shown and no dialog opens.
                cylatroMessageBox.Show(
                    "Bitte wählen Sie mindestens einen Versand, um eine Kundenmitteilung zu versenden.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
