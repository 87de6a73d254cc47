/*
 * Manages boxes in the current warehouse: it lists them by storage place, creates numbered ranges
 * of them, deletes free ones, prints their IDs and adds or removes their attributes. The
 * constructor picks two place-type codes from the warehouse options and then fills two place combo
 * boxes from one shared place list, so the same index means the same place in both. Choosing a
 * place reloads the box list through loadBoxen. Every create, delete and attribute action ends by
 * calling loadBoxen again, so the list view always shows the stored state. The attribute combo box
 * doubles as a quick "add this attribute" action and falls back to its placeholder after each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talteNor;
using WMS.Controls;
using WMS.Core;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Interaktionslogik für Boxenverwaltung.xaml
    /// </summary>
    public partial class Boxenverwaltung
    {

        /// <summary>
        /// Two place-type codes that are set once in the constructor and then passed both to the
        /// place query and to every box query.
        /// </summary>
        private readonly int[] nPlatztypen = new int[2];
        public Boxenverwaltung(MainView oMain) : base(oMain)
        {
            InitializeComponent();

            lvBoxen.ConfigurationElementId = 349;

            // By default only type 6 is used. With both shipping-box options set, the codes become
            // {4, 6}; with only the rolling-picking option set, they become {4, 0}.
            nPlatztypen[0] = 6;
            nPlatztypen[1] = 0;
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzessmitRoKo == 1)
            {
                nPlatztypen[0] = 4;
                nPlatztypen[1] = 6;
            }
            else if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung == 1)
                nPlatztypen[0] = 4;

            List<ComboBoxItem> items = new List<ComboBoxItem>();
            List<ComboBoxItem> neuanlage = new List<ComboBoxItem>();

            cylatroWarenlagerplatzList oWarenlager = new cylatroWarenlagerplatzList();
            oWarenlager.fillbyPlatztyp(nPlatztypen, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            // The first entry of each list carries the value "0", so leaving it selected passes
            // place key 0 on to the box query.
            items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000636), "0"));
            // Places named "In Bearbeitung" are left out. Both lists are built from the same
            // filtered, same-ordered source, so the entries after index 0 line up one to one,
            // which the create handler relies on.
            items.AddRange(oWarenlager.Where(oWarenlagerplatz => oWarenlagerplatz.cName != "In Bearbeitung").Select(oWarenlagerplatz => new ComboBoxItem(oWarenlagerplatz.cName, oWarenlagerplatz.kWarenLagerPlatz.ToString())));
            neuanlage.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000637), "0"));
            neuanlage.AddRange(oWarenlager.Where(oWarenlagerplatz => oWarenlagerplatz.cName != "In Bearbeitung").Select(oWarenlagerplatz => new ComboBoxItem(oWarenlagerplatz.cName, oWarenlagerplatz.kWarenLagerPlatz.ToString())));

            foreach (var item in items)
            {
                cbWarenlagerplatz.Items.Add(item);
            }

            foreach (var item in neuanlage)
            {
                cbWarenlagerplatzNeuanlage.Items.Add(item);
            }

            cbWarenlagerplatz.SelectedIndex = 0;
            // With exactly one real place (two entries counting the placeholder), that place is
            // preselected. The new-box combo is then hidden, since there is nothing to choose.
            cbWarenlagerplatzNeuanlage.SelectedIndex = cbWarenlagerplatzNeuanlage.Items.Count == 2 ? 1 : 0;

            if (cbWarenlagerplatz.Items.Count == 2)
            {
                cbWarenlagerplatz.SelectedIndex = 1;
            }

            if (cbWarenlagerplatzNeuanlage.Items.Count == 2)
            {
                cbWarenlagerplatzNeuanlage.SelectedIndex = 1;
                cbWarenlagerplatzNeuanlage.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Fills the attribute combo before the screen is first shown. The add-attribute
            // handler calls it again so that newly entered names appear in the list.
            FillAttribute();

            tbVon.ToolTip = GlobalWMS.Instance.getFehlertext(203000638);
            tbBis.ToolTip = GlobalWMS.Instance.getFehlertext(203000639);
            btAnlegen.ToolTip = GlobalWMS.Instance.getFehlertext(203000640);
            cbWarenlagerplatzNeuanlage.ToolTip = GlobalWMS.Instance.getFehlertext(203000643);
            btdelete.ToolTip = GlobalWMS.Instance.getFehlertext(203000644);

            tbLieferantUeberschrift.Text = GlobalWMS.Instance.getFehlertext(203000647);
            lTitle.Title = GlobalWMS.Instance.getFehlertext(203000648);

        }

        /// <summary>
        /// Reads the place key of the current selection and loads the boxes of that place in the
        /// current warehouse, filtered by both place-type codes. If the value does not parse,
        /// TryParse leaves the key at 0.
        /// </summary>
        private void loadBoxen()
        {
            int kWarenlagerplatz;
            int.TryParse(((ComboBoxItem) cbWarenlagerplatz.SelectedItem).Value, out kWarenlagerplatz);
            cylatroLhmList oLHMs = new cylatroLhmList();
            oLHMs.fillWithBoxenFromLhm(kWarenlagerplatz, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, nPlatztypen[0], nPlatztypen[1]);
            lvBoxen.ItemsSource = oLHMs;
        }

        /// <summary>
        /// Rebuilds the attribute combo from the database. It gathers every box attribute name,
        /// plus the values of article attributes whose attribute is named WMS_LagerEigenschaft,
        /// removes duplicates and sorts them, so each name appears once.
        /// </summary>
        private void FillAttribute()
        {
            cylatroObjectList<cylatroObject> attribute = new cylatroObjectList<cylatroObject>();
            attribute.fillListFromDB(@"SELECT DISTINCT cAttribut
                                        FROM (
                                        select cAttribut
                                        FROM tLHMAttribut
                                        UNION
								        SELECT tArtikelAttributSprache.cWertVarchar AS cAttribut
								        FROM tArtikelAttributSprache
								        JOIN tArtikelAttribut ON tArtikelAttribut.kArtikelAttribut = tArtikelAttributSprache.kArtikelAttribut
								        JOIN tAttribut ON tAttribut.kAttribut = tArtikelAttribut.kAttribut
								        JOIN tAttributSprache ON tAttributSprache.kAttribut = tAttribut.kAttribut 
											          AND tAttributSprache.cName = 'WMS_LagerEigenschaft'
                                        ) as Attribute
                                        ORDER BY 1");
            cmbAttribute.Items.Clear();
            // Index 0 is a placeholder whose text is also its value. The selection handler treats
            // any index above 0 as a real attribute.
            cmbAttribute.Items.Add(new ComboBoxItem("Attribut hinzufügen", "Attribut hinzufügen"));
            foreach (var att in attribute)
            {
                cmbAttribute.Items.Add(new ComboBoxItem(att.GetStringOrDefault("cAttribut"), att.GetStringOrDefault("cAttribut")));
            }
            // Selecting index 0 here also raises CmbAttribute_OnSelectionChanged, but its index
            // guard makes that call do nothing.
            cmbAttribute.SelectedIndex = 0;
        }

        private void cbWarenlagerplatz_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            loadBoxen();
        }

        /// <summary>
        /// Creates boxes of type 4 on the place chosen in the new-box combo, numbered from the
        /// "von" field to the "bis" field. A number that is already in use in this warehouse is
        /// counted and skipped instead of being created again.
        /// </summary>
        private void btAnlegen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int kWarenlagerplatz;
            int.TryParse(((ComboBoxItem)cbWarenlagerplatzNeuanlage.SelectedItem).Value, out kWarenlagerplatz);

            // Index 0 carries "0", so the user must pick a real place before anything is created.
            if (kWarenlagerplatz <= 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000629), MessageType.Error, false);
                return;
            }

            int von;
            // A field that does not parse becomes 0. For example, an empty "bis" field with von =
            // 12 takes the single-box branch below.
            int.TryParse(tbVon.Text.Trim(), out von);
            int bis;
            int.TryParse(tbBis.Text.Trim(), out bis);
            if (von < bis)
            {
                cylatroProgressbar.show(GlobalWMS.Instance.getFehlertext(203000645), GlobalWMS.Instance.getFehlertext(203000646), false, false);
                int identisch = 0;

                int anzahl;
                // The range includes both ends. For example, von = 5 and bis = 7 give anzahl = 3,
                // and the progress calls report 33, 66 and 100 percent.
                anzahl = bis - von + 1;

                int aktVorgang = 0;
                for (int i = von; i <= bis; i++)
                {
                    aktVorgang ++;
                    cylatroProgressbar.tellProgress(aktVorgang * 100 / anzahl, aktVorgang + " / " + anzahl, "Status");
                    cylatroLhm oLHM = new cylatroLhm();
                    // Looks the box up by its ID text within the current warehouse. A kLHM above 0
                    // means a record was found.
                    oLHM.fillFromDB("select * From tlhm where clhmid = @cLHMID and kWarenlager = @kWarenlager", true, new pelriTix("@cLHMID", i.ToString()), new pelriTix("@kWarenlager", GlobalWMS.Instance.cylatroWarenlager.kWarenLager));
                    if (oLHM.kLHM > 0)
                        identisch++;
                    else
                    {
                        oLHM.kLHMTyp = 4;
                        oLHM.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                        oLHM.cLHMId = i.ToString();
                        oLHM.kWarenLagerPlatz = kWarenlagerplatz;
                        oLHM.insertInDB();
                    }
                }
                // The progress bar is closed before any message is shown. Duplicates do not stop
                // the loop: every free number in the range is still created, and only the count of
                // duplicates is reported.
                cylatroProgressbar.close();

                if(identisch > 0)
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000630), identisch), MessageType.Error, false);
                else
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000633), von, bis), MessageType.Success, false);
            }
            else
            {
                // When von >= bis, only the number in von is created. Setting bis to von makes the
                // success message show a one-number range.
                bis = von;
                cylatroLhm oLHM = new cylatroLhm();
                oLHM.fillFromDB("select * From tlhm where clhmid = @cLHMID and kWarenlager = @kWarenlager", true, new pelriTix("@cLHMID", von.ToString()), new pelriTix("@kWarenlager", GlobalWMS.Instance.cylatroWarenlager.kWarenLager));
                if (oLHM.kLHM > 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000632), MessageType.Error, false);
                    return;
                }

                oLHM.kLHMTyp = 4;
                oLHM.cLHMId = von.ToString();
                oLHM.kWarenLagerPlatz = kWarenlagerplatz;
                oLHM.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;

                oLHM.insertInDB();
                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000633), von, bis), MessageType.Success, false);
            }

            // Because both combos share the same order, copying the index shows the place the
            // boxes were just created on. loadBoxen is also called directly, since the index may
            // not have changed and then no selection event fires.
            cbWarenlagerplatz.SelectedIndex = cbWarenlagerplatzNeuanlage.SelectedIndex;
            loadBoxen();
        }

        /// <summary>
        /// Deletes the selected boxes after the user answers Yes to a confirmation. Boxes that are
        /// occupied or not in status 10 are counted and kept.
        /// </summary>
        private void btdelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItems.Count > 0)
            {
                // The format text gets two arguments. For one box these are an empty count and the
                // box ID; for several, the count plus a space and the suffix "en".
                string text2 = lvBoxen.SelectedItems.Count == 1
                    ? string.Format(GlobalWMS.Instance.getFehlertext(203000668), "", " " + ((cylatroObject)lvBoxen.SelectedItem).GetStringOrDefault("cLHMId"))
                    : string.Format(GlobalWMS.Instance.getFehlertext(203000668), lvBoxen.SelectedItems.Count + " ", "en");

                cylatroMessageControl ctlAsk = new cylatroMessageControl();
                ctlAsk.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(203000667), text2);

                if (fr.ShowDialog(ctlAsk, false, 250) != ModalUserControl.ModalDialogResult.Yes)
                    return;

                int anzahl = 0;
                foreach (cylatroObject item in lvBoxen.SelectedItems)
                {
                    // Missing fields default to -1. A box without an nStatus value therefore
                    // counts as not deletable, while a missing nBelegt value does not block
                    // deletion.
                    if (item.GetDecimalOrDefault("nBelegt", -1) > 0 || item.GetDecimalOrDefault("nStatus", -1) != 10)
                    {
                        anzahl++;
                    }
                    else
                    {
                        cylatroLhm oLHM = new cylatroLhm();
                        oLHM.fillFromCylatroObject(item);
                        oLHM.Delete();
                    }
                }
                // The messages read the selection count before loadBoxen replaces the list source.
                // That count includes boxes that were kept, and when any were kept only the error
                // is shown.
                if(anzahl > 0)
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000641), anzahl), MessageType.Error, false);
                else if (lvBoxen.SelectedItems.Count == 1)
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000669), ((cylatroObject)lvBoxen.SelectedItem).GetStringOrDefault("cLHMId")), MessageType.Success, false);
                else
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000670), lvBoxen.SelectedItems.Count), MessageType.Success, false);

                loadBoxen();
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000642), MessageType.Error, false);
            }
        }

        /// <summary>
        /// Prints one label per selected box. Each box ID is wrapped in a place object's name
        /// because the print control takes a place list.
        /// </summary>
        private void BtPrint_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItems.Count > 0)
            {
                cylatroWarenlagerplatzList oPlaetzeDrucken = new cylatroWarenlagerplatzList();
                foreach (cylatroObject oObject in lvBoxen.SelectedItems)
                {
                    cylatroWarenlagerplatz oWarenlagerplatz = new cylatroWarenlagerplatz();
                    oWarenlagerplatz.cName = oObject.GetStringOrDefault("cLHMId");
                    oPlaetzeDrucken.Add(oWarenlagerplatz);
                }
                cylatroDruckControl setPrinter = new cylatroDruckControl(fr);
                // The print control is shown as an overlay first, and only then does it receive
                // the list to print.
                ShowOverlay(setPrinter);
                setPrinter.PushInformation(oPlaetzeDrucken);
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000642), MessageType.Error, false);
            }
        }

        /// <summary>
        /// Asks for a free-text attribute name and adds it to each selected box that does not have
        /// it yet. Cancelling, or entering only whitespace, does nothing.
        /// </summary>
        private void BtNeuesAttribut_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItems.Count > 0)
            {
                cylatroMessageControl oMessage = new cylatroMessageControl();
                oMessage.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text, "Attribut erstellen");
                MessageControlModal oModal = new MessageControlModal(fr);
                if (oModal.ShowDialog(oMessage, false, 250, false) == ModalUserControl.ModalDialogResult.OK &&
                    !string.IsNullOrWhiteSpace(oMessage.Eingabe))
                {
                    cylatroLhmattributList liste = new cylatroLhmattributList();
                    // The list is cast to cylatroLhm here. The delete handler casts the same list to
                    // cylatroObject.
                    foreach (cylatroLhm box in lvBoxen.SelectedItems)
                    {
                        cylatroLhmattributList attribute = cylatroLhmattributList.FindByLHM(box.kLHM);
                        // The existing attributes are read per box, so a box that already has the
                        // name is skipped. The error below appears only when every selected box
                        // already has it.
                        if (attribute.All(o => o.cAttribut != oMessage.Eingabe))
                        {
                            cylatroLhmattribut attr = new cylatroLhmattribut();
                            attr.cAttribut = oMessage.Eingabe;
                            attr.kLHM = box.kLHM;
                            liste.Add(attr);
                        }
                    }

                    if (liste.Count > 0)
                    {
                        // All new rows are written in a single insertInDB call. FillAttribute then
                        // runs so the new name can be chosen from the combo right away.
                        liste.insertInDB(false);
                        FillAttribute();
                        ShowMessage(String.Format("Attribut {0} wurde den gewählten Boxen hinzugefügt.", oMessage.Eingabe), MessageType.Success, false);
                        loadBoxen();
                    }
                    else
                    {
                        ShowMessage(String.Format("Attribut {0} ist bereits Vorhanden.", oMessage.Eingabe), MessageType.Error, false);
                    }
                }
            }
            else
            {
                ShowMessage("Bitte wählen Sie mindestens eine Box aus, bevor Sie Attribute hinzufügen wollen.", MessageType.Error, false);
            }
        }

        /// <summary>
        /// Removes every attribute of each selected box, not just one name, and does so without
        /// asking for confirmation.
        /// </summary>
        private void BtDeleteAttribut_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (lvBoxen.SelectedItems.Count > 0)
            {
                foreach (cylatroLhm box in lvBoxen.SelectedItems)
                {
                    cylatroLhmattributList attribute = cylatroLhmattributList.FindByLHM(box.kLHM);
                    attribute.deleteInDB(true);
                }

                ShowMessage("Die Attribute von den gewählten Boxen wurden entfernt.", MessageType.Success, false);
                loadBoxen();
            }
            else
            {
                ShowMessage("Bitte wählen Sie Boxen aus, bevor Sie Attribute löschen.", MessageType.Error, false);
            }
        }

        /// <summary>
        /// Adds the chosen attribute to the selected boxes in the same way as the free-text
        /// handler. The name is read from e.AddedItems[0], the entry that was just selected.
        /// </summary>
        private void CmbAttribute_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Both checks keep the placeholder, and the reset below, from triggering an insert.
            // Resetting to index 0 raises this handler again with SelectedIndex 0, which the guard
            // ignores.
            if (cmbAttribute.SelectedIndex > 0 && e.AddedItems.Count > 0)
            {
                cylatroLhmattributList liste = new cylatroLhmattributList();
                foreach (cylatroLhm box in lvBoxen.SelectedItems)
                {
                    cylatroLhmattributList attribute = cylatroLhmattributList.FindByLHM(box.kLHM);
                    if (attribute.All(o => o.cAttribut != (e.AddedItems[0] as ComboBoxItem).Text))
                    {
                        cylatroLhmattribut attr = new cylatroLhmattribut();
                        attr.cAttribut = (e.AddedItems[0] as ComboBoxItem).Text;
                        attr.kLHM = box.kLHM;
                        liste.Add(attr);
                    }
                }

                if (liste.Count > 0)
                {
                    liste.insertInDB(false);
                    ShowMessage(String.Format("Attribut {0} wurde den gewählten Boxen hinzugefügt.", (e.AddedItems[0] as ComboBoxItem).Text), MessageType.Success, false);
                }
                else
                {
                    ShowMessage(String.Format("Attribut {0} ist bereits Vorhanden.", (e.AddedItems[0] as ComboBoxItem).Text), MessageType.Error, false);
                }

                loadBoxen();
            }
            // Runs on every call, so the combo always goes back to its placeholder and the same
            // attribute can be chosen again.
            cmbAttribute.SelectedIndex = 0;
        }
    }
}
