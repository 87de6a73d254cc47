/*
 * Lets the user choose a shipping method (Versandart) for the current pick list and, around that
 * choice, capture serial numbers (TGA), best-before dates (MHD), packing table, weight and amounts
 * before the shipment moves on. FillVersandarten loads the active methods, filters them through a
 * comma-separated whitelist from the warehouse options, fills the combo box and picks one of three
 * UI states. Choosing an entry stores it as the global active method, puts its cVPEEinheit into
 * the barcode field and rebuilds the TGA/MHD article lists. When those lists are non-empty and the
 * barcode field is blank, a step-by-step capture runs, driven by two index properties, until
 * BestelleVersandart restores the normal view. State is shared through GlobalWMS.Instance and the
 * control's own fields, and the action buttons end by calling UpdatetLastActionedButton and
 * raising EineVersandArtAusgewaehlt with the pick list id when their step succeeds.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using WMS.Core;
using WMS.Core.Controller;
using WMS.Controls;
using melveFen.Classes;
using prireTec.classes.solsaTec;
using melveFen.Classes.Attribute;
using WMS.Core.Exceptions;
using System.Linq;
using melveFen;
using System.ComponentModel;
using privaNix.Resources;
using melveFen.Classes.Weight;
using WMS.Classes;
using WMS.Core.Drucken;
using melveFen.Classes.Versand.Versandkonfiguration;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Warehouse options. FillVersandarten and VersandartenComboBox_SelectionChanged both
        /// reassign this before reading it, so it always reflects the options at the time of the
        /// last call.
        /// </summary>
        private cylatroWarenlageroptionen myOpt;

        public EazyShipping()
        {
            InitializeComponent();
            // XAML bindings resolve against the control's own properties; FillVersandarten and
            // listArtikelFuerTGAUndMHD set the same context again.
            DataContext = this;
        }

        //Models
        #region Models

        public class Artikel
        {
            /// <summary>
            /// Pairs a display name with a numeric key whose sign picks the branch later. The
            /// placeholder built in listArtikelFuerTGAUndMHD uses -1. Keys above -1 are loaded as
            /// jallaZa articles in zeigeNaechstenTGA/zeigeNaechstenMHD. BestelleVersandart rebooks
            /// only entries with -1.
            /// </summary>
            public Artikel(string name, long kVersandart)
            {
                this.name = name;
                this.kVersandart = kVersandart;
            }

            #region Properties

            /// <summary>
            /// Despite the name, this is treated as an article key when above -1 and as a charge
            /// key otherwise.
            /// </summary>
            public long kVersandart { get; set; }
            public string name { get; set; }

            #endregion

        }

        #endregion


        //Generic Properties
        #region Properties

        public ComboBoxItem SelectedVersandart
        {
            get
            {
                // The "as" cast returns null when nothing is selected or the selected object is
                // not a ComboBoxItem.
                return VersandartenComboBox.SelectedItem as ComboBoxItem;
            }
            set
            {
                // A null item or an item with a null Value is ignored, so the placeholder entry
                // can never be selected through this setter.
                if(value != null && value.Value != null)
                {
                    foreach (ComboBoxItem item in VersandartenComboBox.Items)
                    {
                        // Matches by Value.ToString(), so a newly built ComboBoxItem selects an
                        // existing entry whose value prints the same. The loop does not break, so
                        // with duplicate matches the last one wins, and with no match the
                        // selection stays as it was.
                        if (item.Value != null && item.Value.ToString() == value.Value.ToString())
                        {
                            VersandartenComboBox.SelectedItem = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True while FillVersandarten runs, and set again by WeiterButton_Click.
        /// NumPadControll_GetNumpadValue reads it to decide whether keypad input goes to the amount
        /// fields or to the weight fields.
        /// </summary>
        public bool LoadingVersandarten { get; set; }
        /// <summary>
        /// Gate for VersandartenComboBox_SelectionChanged. It becomes true only at the end of
        /// FillVersandarten, so selection changes made while the box is being filled do no work
        /// before that.
        /// </summary>
        public bool VersandArtenReady { get; set; }

        #endregion

        //Events
        #region Events

        public class EineVersandArtAusgewaehltEventArgs : EventArgs
        {
            /// <summary>
            /// Carries the pick list id of the shipment that has just been settled to subscribers
            /// of EineVersandArtAusgewaehlt.
            /// </summary>
            public EineVersandArtAusgewaehltEventArgs(int kPicklist)
            {
                this.kPicklist = kPicklist;
            }

            public int kPicklist { get; set; }
        }
        /// <summary>
        /// Triggered wenn es nur eine unique Versandart gibt
        /// </summary>
        /// <param name="kPicklist">die ausgewählte Picklist</param>
        public event EventHandler<EineVersandArtAusgewaehltEventArgs> EineVersandArtAusgewaehlt;

        #endregion

        //Generic Functions
        #region Functions

        #region fill Versandarten

        public void FillVersandarten()
        {
            DataContext = this;
            // Reset to false at the end of the method. Until then the keypad handler treats input
            // as amount entry.
            LoadingVersandarten = true;
            // Both frames start hidden; the state selection at the end decides which one becomes
            // visible.
            MissingVersadartFrame.Visibility = Visibility.Collapsed;
            PacktischFrame.Visibility = Visibility.Collapsed;
            VersandartenComboBox.Focusable = true;
            VersandartenComboBox.IsEnabled = true;
            // The result of checkRecht is stored on the controls, so the method-change info and
            // the Weiter button follow the user's rights for changing the method and for sending.
            DBInfo.PermissionNeeded = GlobalWMS.Instance.checkRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Versand_Andere_Versandart_setzen);
            WeiterButton.PermissionNeeded = GlobalWMS.Instance.checkRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Versand_Versenden);
            // Registers this method as the navigation action, so going back runs the whole fill
            // again.
            GlobalWMS.Instance.AktivApplication.PushNavigationAction(FillVersandarten);

            myOpt = GlobalWMS.Instance.cylatroWarenlager.Optionen;
            // With barcode scanning of the method enabled, the field is prefilled with the "ea:"
            // prefix unless isPartialMatch already reports it.
            if (myOpt.istWAVersandartScan)
            {
                if (!VersandartenBarcode.isPartialMatch("ea:"))
                    VersandartenBarcode.Text = "ea:";
            }

            #region letzte Auswahl merken

            // Whatever a previous call left in the combo box is still there at this point and its
            // first entry is selected here.
            var tmpListe = VersandartenComboBox.Items.OfType<ComboBoxItem>();
            // Count() enumerates the OfType sequence; First is called only when it is non-empty,
            // so an empty box is left as it is.
            if (tmpListe.Count() > 0)
            {
                SelectedVersandart = tmpListe.First();
            }

            #endregion

            // Only with a positive pick list id. The method found for the order's shipping
            // position is stored negated, so method 12 is kept as -12 in haltePPSVersandArt.
            if (GlobalWMS.Instance.nPickListeKommiID > 0)
                GlobalWMS.Instance.WHCodes.haltePPSVersandArt = Versand_Controller.getVersandArtFromVersandposition(GlobalWMS.Instance.nBestellungKommiID) * -1;

            // Loads only active methods of the module 'vm_versandarten_cylatro2'. The count of this
            // list, not the filtered combo box, decides which branch runs below.
            VersandartenCylatroObjectList.fillListFromDB("cModulId = 'vm_versandarten_cylatro2' AND nAktiv = 1", true);

            // The box is rebuilt from scratch. The first entry is always the prompt with a null
            // Value, which the selection and Weiter handlers treat as "no method chosen".
            VersandartenComboBox.Items.Clear();
            VersandartenComboBox.Items.Add(new ComboBoxItem("##### Bitte wählen Sie eine Versandart #####", null));
            // With no methods loaded, the missing-method frame and a notice are shown. The loop
            // below then runs over an empty list, so the box holds only the prompt.
            if (VersandartenCylatroObjectList.Count == 0)
            {
                // Null when the whitelist option is null, in which case every method passes. An
                // empty option string splits into one empty entry, which matches no key.
                var versandartWhitelist = GlobalWMS.Instance.cylatroWarenlager.Optionen.cVersandartWhitelist?.Split(',');

                MissingVersadartFrame.Visibility = Visibility.Visible;
                GlobalWMS.Instance.ShowMessage("Hinweis", "Keine Versandart gefunden. Bitte Versand zuerst extern an den Label-Anbieter übergeben und nachträglich buchen oder abbrechen. In der Versandarten-Ansicht können Sie den Vorgang ebenfalls wieder abbrechen falls der erste Schritt noch nicht gemacht wurde. Alternativ bitte Label im Shop oder der QuadeDor erstellen.");
                foreach (cylatroVersandart Ver in VersandartenCylatroObjectList)
                {
                    // Contains compares whole strings, so a method passes only if its key text
                    // equals one whitelist entry exactly; for "5,7" only keys 5 and 7 pass, and an
                    // entry " 7" with a space would not match 7.
                    if(versandartWhitelist == null || versandartWhitelist.Length == 0 || versandartWhitelist.Equals(Ver.kVersandArt.ToString()) || versandartWhitelist.Contains(Ver.kVersandArt.ToString()))
                        VersandartenComboBox.Items.Add(new ComboBoxItem(Ver.cName, Ver));
                }
            }
            else if (VersandartenCylatroObjectList.Count == 1)
            {
                // Es gibt nur eine EazyHip Versandart -> Auswahl und anzeigen
                cylatroVersandart item = VersandartenCylatroObjectList[0];
                var versandartWhitelist = GlobalWMS.Instance.cylatroWarenlager.Optionen.cVersandartWhitelist?.Split(',');

                // If the only method is not whitelisted, nothing is added beyond the prompt, no
                // method is applied and no event is raised.
                if(versandartWhitelist == null || versandartWhitelist.Length == 0 || versandartWhitelist.Equals(item.kVersandArt.ToString()) || versandartWhitelist.Contains(item.kVersandArt.ToString()))
                {
                    VersandartenComboBox.Items.Add(new ComboBoxItem(item.cName, item));
                    // With a single allowed method it is applied and the event fires right away.
                    GlobalWMS.Instance.setEazySets(item);
                    EineVersandArtAusgewaehlt?.Invoke(this, new EineVersandArtAusgewaehltEventArgs(GlobalWMS.Instance.nPickListeKommiID));
                }
            }
            else
            {
                // Mehr als 1 EH Versandart -> Auswahl erstellen
                var versandartWhitelist = GlobalWMS.Instance.cylatroWarenlager.Optionen.cVersandartWhitelist?.Split(',');

                // Whitelisted methods follow the prompt in the order the list was loaded.
                foreach (cylatroVersandart Ver in VersandartenCylatroObjectList)
                {
                    if (versandartWhitelist == null || versandartWhitelist.Length == 0 || versandartWhitelist.Equals(Ver.kVersandArt.ToString()) || versandartWhitelist.Contains(Ver.kVersandArt.ToString()))
                        VersandartenComboBox.Items.Add(new ComboBoxItem(Ver.cName, Ver));
                }
            }

            // Sonderwerte für Solar nachladen falls sie notwendig sind
            GlobalWMS.Instance.SolarinformationenNachtraeglichLaden();
            // Changing the method is allowed when nVersandartWechselErlauben is positive.
            var versandbuttonaktiv = GlobalWMS.Instance.cylatroWarenlager.Optionen.nVersandartWechselErlauben > 0 ? true : false;

            // When the order's top pick status reports done, the locked state below is used no
            // matter how many methods are listed.
            var doneCommon = Versand_Controller.getTopPickstatusForVand(GlobalWMS.Instance.nBestellungKommiID);
            // No methods were loaded: Weiter is disabled and the box cannot take focus. It stays
            // enabled only when method changes are allowed.
            if (!VersandartenCylatroObjectList.Any())
            {
                MissingVersadartFrame.Visibility = Visibility.Visible;
                PacktischFrame.Visibility = Visibility.Collapsed;
                WeiterButton.IsEnabled = false;
                if(!versandbuttonaktiv)
                {
                    VersandartenComboBox.IsEnabled = false;
                }
                VersandartenComboBox.Focusable = false;

            }
            else if (doneCommon || (!versandbuttonaktiv && VersandartenComboBox.Items.Count == 3))
            {
                // Locked state, chosen when the pick status is done or when changes are not
                // allowed and the box holds exactly three entries (the prompt plus two methods).
                // Weiter receives the localized "Weiter" text, which WeiterButton_Click compares
                // before recording the step and raising the event.
                WeiterButton.IsEnabled = true;
                WeiterButton.Visibility = Visibility.Visible;
                VersandartenComboBox.IsEnabled = false;
                MissingVersadartFrame.Visibility = Visibility.Collapsed;
                PacktischFrame.Visibility = Visibility.Visible;
                WeiterButton.Content = ResourcesControl.getText("Weiter");
                VersandartenComboBox.Tag = WeiterButton;
            }
            else
            {
                // Free choice: Weiter stays hidden and disabled, and the user has to pick from the
                // enabled box.
                WeiterButton.IsEnabled = false;
                WeiterButton.Visibility = Visibility.Collapsed;
                VersandartenComboBox.IsEnabled = true;
                MissingVersadartFrame.Visibility = Visibility.Collapsed;
                PacktischFrame.Visibility = Visibility.Collapsed;
            }

            LoadingVersandarten = false;
            VersandArtenReady = true;
        }



        #endregion

        #region SerienNummernHandling
        /// <summary>
        /// Artikel die für TGA und MHD erfasst werden müssen.
        /// </summary>
        public List<Artikel> artikelFuerTGA;
        /// <summary>
        /// Both lists are replaced as a whole by listArtikelFuerTGAUndMHD. The two index properties
        /// below point into them.
        /// </summary>
        public List<Artikel> artikelFuerMHD;

        /// <summary>
        /// Position in artikelFuerTGA. It is reset to 0 by fuelleTGAUndMHD and advanced after each
        /// saved serial. A value equal to Count means every entry is done, which countLabel,
        /// setUnit and handleAmount check before touching the TGA amount field.
        /// </summary>
        public int aktuellerTGAArtikel { get; set; }
        /// <summary>
        /// Same role for artikelFuerMHD, advanced by serialMHDEnter_Click.
        /// </summary>
        public int aktuellerMHDArtikel { get; set; }
        public string aktuelleTGA { get; set; }
        public int aktuellesMHD { get; set; }
        /// <summary>
        /// Text of whichever amount field is active. countLabel and setUnit refresh it,
        /// handleAmount writes it back, and FilterChanged compares scanned numbers against it.
        /// </summary>
        public string intAmount { get; set; }
        /// <summary>
        /// Wird eine einheitliche Versandart genutzt
        /// </summary>
        public bool einheitlich;

        /// <summary>
        /// Listet alle Artikel auf, welche TGA und MHD aufbrauchen
        /// Kann keine Versandart einheitlich in Formeln genutzt werden: Ein Artikel pro Reihe und automatisches Ermitteln der Versandart nachdem alle Daten erfasst wurden.
        /// Wird eine einheitliche Versandart genutzt: Listet mehrere Serien bzw. MHD-Nummern auf, eine pro Zeile
        /// </summary>
        private void listArtikelFuerTGAUndMHD()
        {
            // Pick list id; the positions below are loaded by the order id, not by this value.
            int kPickListe = GlobalWMS.Instance.nPickListeKommiID;
            List<Artikel> ArtikelListe = new List<Artikel>() { };
            List<Artikel> ArtikelListeMHD = new List<Artikel>() { };

            // A non-blank barcode field adds one placeholder entry with key -1 and marks the
            // method as uniform; a blank field leaves the TGA list empty.
            if (!string.IsNullOrEmpty(VersandartenBarcode.Text))
            {
                ArtikelListe.Add(new Artikel("Versandart", -1));
                einheitlich = true;
            }
            else
                einheitlich = false;

            // Only with a positive pick list id are the TGA permission and the order's pick
            // positions loaded.
            if (kPickListe > 0)
            {
                DataContext = this;
                TGAAnzeige.PermissionNeeded = GlobalWMS.Instance.checkRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.TGA_MHD_erfassen);

                // Alle chargenpflichtige Artikel aus der Position wählen
                cylatroPicklisteposList posliste = new cylatroPicklisteposList();
                posliste.fillPicklisteNachBestellung(GlobalWMS.Instance.nBestellungKommiID);


                foreach (cylatroPicklistepos PickListePos in posliste)
                {
                    string Artikelname = PickListePos.Artikel.cName;
                }
            }

            // Previous lists are dropped, so indexes from an earlier round must be reset before
            // use, which fuelleTGAUndMHD does.
            artikelFuerTGA = ArtikelListe;
            artikelFuerMHD = ArtikelListeMHD;
        }


        //Serienummern einbeziehung

        /// <summary>
        /// Fragt TGA und dann danach MHD ab
        /// </summary>
        private void fuelleTGAUndMHD()
        {
            // Both rounds start at the first entry, and the capture frame is shown before the
            // first prompt.
            aktuellerTGAArtikel = 0;
            aktuellerMHDArtikel = 0;
            frameTGA.Visibility = Visibility.Visible;
            Amount.Content = "Anzahl:";

            // TGA entries are handled first, then MHD entries. If both lists are empty, the normal
            // view is restored at once.
            if (artikelFuerTGA.Count > 0)
            {
                zeigeNaechstenTGA();
            }
            else if (artikelFuerMHD.Count > 0)
            {
                zeigeNaechstenMHD();
            }
            else
            {
                BestelleVersandart();
            }
        }

        /// <summary>
        /// Zeigt den nächsten Artikel, für welchen eine TGA benoetigt wird an
        /// </summary>
        private void zeigeNaechstenTGA()
        {
            // A key above -1 is an article: its name, number and EAN are shown, and the method is
            // set through the SelectedVersandart setter, which changes the selection only if an
            // existing entry's value prints the same as cylatroVersandart(-100).
            if (artikelFuerTGA[aktuellerTGAArtikel].kVersandart > -1)
            {
                //fehlende TGA nachtragen
                jallaZa artikel = new jallaZa(artikelFuerTGA[aktuellerTGAArtikel].kVersandart);
                TGAArtikelName.Content = artikel.Name;
                TGAArtikelNumber.Content = artikel.cArtNr;
                VersandartenBarcode.Text = artikel.EAN;
                SelectedVersandart = new ComboBoxItem("Versandart", new cylatroVersandart(-100));
                VersandartenComboBox.IsEnabled = false;
                btnVersandAbbrechen.Visibility = Visibility.Collapsed;
                WeiterButton.Visibility = Visibility.Collapsed;
                SerialPanel.Visibility = Visibility.Collapsed;
                Amount.Content = ResourcesControl.getText("BestellungenMHDERfassen_3");
                MHDTopPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Otherwise the key is read as a charge, for example the -1 placeholder. The
                // article comes from the charge's kArtikel, and the barcode field is filled with
                // the charge's serial number.
                cylatroCharge charge = new cylatroCharge(artikelFuerTGA[aktuellerTGAArtikel].kVersandart);
                jallaZa artikel = new jallaZa(charge.kArtikel);

                TGAArtikelName.Content = artikel.Name;
                TGAArtikelNumber.Content = artikel.cArtNr;
                VersandartenBarcode.Text = charge.cSeriennummer;
                VersandartenComboBox.IsEnabled = false;
                btnVersandAbbrechen.Visibility = Visibility.Collapsed;
                WeiterButton.Visibility = Visibility.Collapsed;
                MHDTopPanel.Visibility = Visibility.Collapsed;
                Amount.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Zeigt den nächsten Artikel, für welchen ein MHD nachgetragen werden muss.
        /// </summary>
        private void zeigeNaechstenMHD()
        {
            // Same split as zeigeNaechstenTGA: a key above -1 loads the article, shows the MHD
            // panel and the amount label, and hides the TGA amount and the date field.
            if (artikelFuerMHD[aktuellerMHDArtikel].kVersandart > -1)
            {
                //fehlendes MHD nachtragen
                jallaZa artikel = new jallaZa(artikelFuerMHD[aktuellerMHDArtikel].kVersandart);
                MHDArtikelName.Content = artikel.Name;
                MHDArtikelNumber.Content = artikel.cArtNr;
                VersandartenBarcode.Text = artikel.EAN;
                SelectedVersandart = new ComboBoxItem("Versandart", new cylatroVersandart(-100));
                VersandartenComboBox.IsEnabled = false;
                btnVersandAbbrechen.Visibility = Visibility.Collapsed;
                WeiterButton.Visibility = Visibility.Collapsed;
                SerialPanel.Visibility = Visibility.Collapsed;
                MHDTopPanel.Visibility = Visibility.Visible;
                Amount.Visibility = Visibility.Visible;
                Amount.Content = ResourcesControl.getText("BestellungenMHDERfassen_2");
                TGAAmount.Visibility = Visibility.Collapsed;
                TGAAmount.IsEnabled = false;
                MHD.Visibility = Visibility.Collapsed;
                MHD.IsEnabled = false;
            }
            else
            {
                // Compares the name currently in the TGA label with this entry. A different
                // article shows its name in both labels and its EAN in the barcode field. The same
                // article hides the TGA labels and prefixes the MHD name with a localized text.
                if (TGAArtikelName.Content.ToString() != artikelFuerMHD[aktuellerMHDArtikel].name)
                {
                    //MHD und TGA nachtragen
                    TGAArtikelName.Content = MHDArtikelName.Content = artikelFuerMHD[aktuellerMHDArtikel].name;
                    VersandartenBarcode.Text = new jallaZa(artikelFuerMHD[aktuellerMHDArtikel].kVersandart).EAN;
                }
                else
                {
                    //MHD nachtragen
                    TGAArtikelName.Visibility = Visibility.Collapsed;
                    TGAArtikelNumber.Visibility = Visibility.Collapsed;
                    MHDArtikelNumber.Visibility = Visibility.Collapsed;
                    MHDArtikelName.Content = ResourcesControl.getText("BestellungenMHDERfassen_1") + MHDArtikelName.Content;
                    TGAAmount.Visibility = Visibility.Collapsed;
                    TGAAmount.IsEnabled = false;
                }
                // In this branch the barcode field and the method controls are hidden, leaving
                // only the MHD inputs visible.
                VersandartenBarcode.IsEnabled = false;
                VersandartenBarcode.Visibility = Visibility.Collapsed;
                VersandArt.Visibility = Visibility.Collapsed;
                VersandartenComboBox.IsEnabled = false;
                btnVersandAbbrechen.Visibility = Visibility.Collapsed;
                WeiterButton.Visibility = Visibility.Collapsed;
                serialTop.Visibility = Visibility.Collapsed;
                Amount.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Bucht die noch nicht zugewiesenen Artikel auf die "einheitliche" Versandart um
        /// </summary>
        private void BestelleVersandart()
        {
            // Only entries with key -1 are rebooked: a charge built from that key is moved with
            // umbuchenAuf to charge -2 for TGA entries and to charge -3 for MHD entries.
            foreach (Artikel artikel in artikelFuerTGA)
                if (artikel.kVersandart == -1)
                    new cylatroCharge(artikel.kVersandart).umbuchenAuf(GlobalWMS.Instance.cylatroWarenlager, new cylatroCharge((long)-2));
            foreach (Artikel artikel in artikelFuerMHD)
                if (artikel.kVersandart == -1)
                    new cylatroCharge(artikel.kVersandart).umbuchenAuf(GlobalWMS.Instance.cylatroWarenlager, new cylatroCharge((long)-3));

            // Restores the normal view, the same steps WeiterButton_Click uses on its fallback
            // paths.
            frameTGA.Visibility = Visibility.Collapsed;
            VersandartenComboBox.IsEnabled = true;
            btnVersandAbbrechen.Visibility = Visibility.Visible;
            WeiterButton.Visibility = Visibility.Visible;
            SerialPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Zählt einen Command auf dem Ziffernblock hoch
        /// </summary>
        /// <param name="Command">0 - 9</param>
        private void countLabel(string Command)
        {
            // The TGA field is active while the TGA index is below its count, otherwise the MHD
            // field is. If neither applies, intAmount keeps its previous value.
            if (artikelFuerTGA.Count > 0 && aktuellerTGAArtikel < artikelFuerTGA.Count)
            {
                intAmount = TGAAmount.Text;
            }
            else if (artikelFuerMHD.Count > 0 && aktuellerMHDArtikel < artikelFuerMHD.Count)
            {
                intAmount = MHDAmount.Text;
            }

            //0 ist kein zulässiger Wert
            if (!(Command == "0" && intAmount == "1"))
            {
                // Digits are appended to the current text: "12" followed by "5" gives "125". The
                // checks below may replace or drop this value.
                string Eingabe = intAmount + Command;

                //Nur 1 Komma Pro Wert
                if (Command == "," && intAmount.Contains(","))
                    return;

                //Backspace Handling
                if (Command == "Back" && intAmount.Length > 0)
                {
                    // Back removes the last character, so "1,5" becomes "1,". Back on an empty
                    // field gives "0,001" instead.
                    Eingabe = intAmount.Substring(0, intAmount.Length - 1);
                }
                else if (Command == "Back" && intAmount.Length == 0)
                {
                    /*
                     * Sonderhandling für Einheiten, die nicht korrekt vom Regler eingestellt werden können.
                     * Probleme bei Feinheiten für Komma-Stellen verhindern.
                     */
                    Eingabe = "0,001";
                }

                //Startwert abfangen
                if ((Command != "," && //Kommst werden mit 0 ersetzt
                    intAmount.Length < 21 && //Max 21 Zeichen
                    intAmount.Length != 0) //Bei Startwert und Komma
                    || (Command != "0" && intAmount.Length < 21 && (Command != "," || intAmount.Length != 0))
                    || Command == "Back")
                {
                    // The new text is written only when one of three cases holds. First: the key
                    // is not a comma and the text has 1 to 20 characters. Second: the key is not
                    // "0", the text is under 21 characters, and it is not a comma on empty text.
                    // Third: the key is Back. So "0" or "," on an empty field is dropped, while
                    // "1" followed by "," gives "1,".
                    if (artikelFuerTGA.Count > 0 && aktuellerTGAArtikel < artikelFuerTGA.Count)
                    {
                        TGAAmount.Text = Eingabe;
                    }
                    else if (artikelFuerMHD.Count > 0 && aktuellerMHDArtikel < artikelFuerMHD.Count)
                    {
                        MHDAmount.Text = Eingabe;
                    }
                }
            }

            //Geter updaten
            if (artikelFuerTGA.Count > 0 && aktuellerTGAArtikel < artikelFuerTGA.Count)
            {
                intAmount = TGAAmount.Text;
            }
            else if (artikelFuerMHD.Count > 0 && aktuellerMHDArtikel < artikelFuerMHD.Count)
            {
                intAmount = MHDAmount.Text;
            }
        }

        /// <summary>
        /// Setzt die aktuelle Einheit in eines der Amount-Felder
        /// </summary>
        /// <param name="e"></param>
        public void setUnit(bool e)
        {
            // true writes "1" and false writes "1,5". The keypad's "1" key passes true and its "0"
            // key passes false.
            if (artikelFuerTGA.Count > 0 && aktuellerTGAArtikel < artikelFuerTGA.Count)
            {
                TGAAmount.Text = e ? "1" : "1,5";
                intAmount = TGAAmount.Text;
            }
            else if (artikelFuerMHD.Count > 0 && aktuellerMHDArtikel < artikelFuerMHD.Count)
            {
                MHDAmount.Text = e ? "1" : "1,5";
                intAmount = MHDAmount.Text;
            }
        }

        private void handleAmount(cylatroScanfeld barcode, decimal barcodeDecimal)
        {
            try
            {
                // Only values above 1 restore the active amount field to intAmount. If anything in
                // the block throws, the scan field's text is reset to intAmount instead.
                if (barcodeDecimal > 1)
                {
                    if (artikelFuerTGA.Count > 0 && aktuellerTGAArtikel < artikelFuerTGA.Count)
                    {
                        TGAAmount.Text = intAmount;
                    }
                    else if (artikelFuerMHD.Count > 0 && aktuellerMHDArtikel < artikelFuerMHD.Count)
                    {
                        MHDAmount.Text = intAmount;
                    }
                }
            }
            catch
            {
                barcode.Text = intAmount;
            }
        }

        #endregion

        #endregion

        // EventHandlers
        #region Event Handler


        #region Control Funktionen

        private void eazyShippingVU_AfterModalAdded(object sender, RoutedEventArgs e)
        {
            // The override runs first; the list is filled before focus moves to the barcode field,
            // so the field already holds any "ea:" prefix.
            AfterModalAddedOverrider.Invoke();
            this.FillVersandarten();
            VersandartenBarcode.SetFocus();
        }



        private void VersandartenComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            myOpt = GlobalWMS.Instance.cylatroWarenlager.Optionen;

            // Returns early while the control is hidden or before the first fill has finished; the
            // selection changes made during filling end here.
            if (!this.IsVisible || !VersandArtenReady)
                return; // Wird wohl geschossen bei der initialisierung des Controls!

            VersandartenBarcode.IsEnabled = true;
            if (VersandartenComboBox.SelectedItem != null)
            {
                // The prompt entry has a null Value, so selecting it only re-enables the barcode
                // field and moves focus.
                if (((WMS.Controls.ComboBoxItem)VersandartenComboBox.SelectedItem).Value != null)
                {
                    var VersandArt = (cylatroVersandart)((WMS.Controls.ComboBoxItem)VersandartenComboBox.SelectedItem).Value;

                    // Becomes the global active method, and its cVPEEinheit is put into the
                    // barcode field as the expected scan.
                    GlobalWMS.Instance.AktiveVersandart = VersandArt;
                    VersandartenBarcode.Text = VersandArt.cVPEEinheit;

                    // With method scanning enabled and non-blank text, getBarcode(true) validates
                    // the field. An invalid result shows the mismatch error and restores
                    // cVPEEinheit.
                    if (myOpt.istWAVersandartScan && VersandartenBarcode.Text.Trim() != "")
                    {
                        var scanErgebnis = VersandartenBarcode.getBarcode(true);
                        if (scanErgebnis.istGueltig == false)
                        {
                            GlobalWMS.Instance.ShowMessage("Hinweis", GlobalWMS.Instance.getFehlertext((int)GlobalWMS.Fehler.Versandart_stimmt_nicht_ueberein));
                            VersandartenBarcode.Text = VersandArt.cVPEEinheit;
                        }
                    }
                    WeiterButton.IsEnabled = true;
                    btnVersandAbbrechen.IsEnabled = true;

                    #region TGA und MHD-Eingabe

                    // Rebuilds the TGA/MHD lists from the barcode text that was just set.
                    listArtikelFuerTGAUndMHD();

                    if (artikelFuerTGA.Count > 0 || artikelFuerMHD.Count > 0)
                    {
                        // Step-by-step capture starts only when the barcode field is blank. Weiter
                        // and cancel stay hidden until BestelleVersandart shows them again.
                        if (string.IsNullOrEmpty(VersandartenBarcode.Text))
                        {
                            //TGA UND MHD-Eingabe

                            WeiterButton.Visibility = Visibility.Collapsed; //Dürfen erst versenden wenn alle Serienummern zugewiesen sind
                            btnVersandAbbrechen.Visibility = Visibility.Collapsed;
                            fuelleTGAUndMHD();

                        }
                        else if (artikelFuerTGA.Count > 0)
                        {
                            //Einheitliche Versandart
                            GlobalWMS.Instance.ShowMessage("Hinweis", ResourcesControl.getText("BestellungenMHDERfassen_12") + VersandartenComboBox.Text + ResourcesControl.getText("BestellungenMHDERfassen_13"));
                        }
                    }

                    #endregion
                }
            }
            VersandartenBarcode.SetFocus();
        }




        #endregion



        #region EazyShipping Fullfillment

        #region EazyShipping

        /// <summary>
        /// Stellt sicher, dass die Barcodeeinlesung erfolgt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WeiterButton_Click(object sender, RoutedEventArgs e)
        {
            // Dispatcher.Invoke runs the delegate synchronously on the UI thread, and the returned
            // code is discarded by the caller.
            this.Dispatcher.Invoke(new Func<long>(() =>
            {
                // Switches the keypad into amount mode for the rest of this step.
                LoadingVersandarten = true;

                VersandartenComboBox.IsEnabled = false;

                // The barcode field's Tag, when set, is a cylatroButton and is disabled for the
                // duration of the step.
                if (VersandartenBarcode.Tag != null)
                {
                    ((WMS.Controls.cylatroButton)VersandartenBarcode.Tag).IsEnabled = false;
                }

                HMDForAmount.Txt.QuickFocus();

                VersandartenBarcode.SetFocus();

                WeiterButton.IsEnabled = false;

                // The clicked button is remembered before UpdatetLastActionedButton is called.
                this.LastActionedButton = (WMS.Controls.cylatroButton)sender;
                if (VersandartenComboBox.SelectedItem != null)
                {
                    if (((ComboBoxItem)VersandartenComboBox.SelectedItem).Value != null)
                    {
                        VersandartenBarcode.Text = VersandartenBarcode.Text.Trim();
                        cylatroVersandart schtroempflVersandart = (cylatroVersandart)((ComboBoxItem)VersandartenComboBox.SelectedItem).Value;
                        // The step is recorded, and the event raised, only when Weiter carries the
                        // localized "Weiter" text set in the locked state of FillVersandarten. The
                        // code appended to AB includes the method's key and name, and the current
                        // nFehlercode is returned. Any other button text falls through to the view
                        // reset below.
                        if (WeiterButton.Content.ToString() == ResourcesControl.getText("Weiter"))
                        {
                            GlobalWMS.Instance.AB.Add(new ArbeitsbschrittPosition(ABSchritt.Arbeitsschritt_versenden, schtroempflVersandart.kVersandArt, schtroempflVersandart.cName));

                            UpdatetLastActionedButton();
                            if (EineVersandArtAusgewaehlt != null)
                                EineVersandArtAusgewaehlt(this, new EineVersandArtAusgewaehltEventArgs(GlobalWMS.Instance.nPickListeKommiID));



                            return GlobalWMS.Instance.nFehlercode;
                        }
                    }
                    else
                    {
                        // The prompt entry is selected, so the normal view is restored and 1 is
                        // returned.
                        frameTGA.Visibility = Visibility.Collapsed;
                        VersandartenComboBox.IsEnabled = true;
                        btnVersandAbbrechen.Visibility = Visibility.Visible;
                        WeiterButton.Visibility = Visibility.Visible;
                        SerialPanel.Visibility = Visibility.Visible;
                        return 1;
                    }
                }
                frameTGA.Visibility = Visibility.Collapsed;
                VersandartenComboBox.IsEnabled = true;
                btnVersandAbbrechen.Visibility = Visibility.Visible;
                WeiterButton.Visibility = Visibility.Visible;
                SerialPanel.Visibility = Visibility.Visible;
                return GlobalWMS.Instance.nFehlercode;
            }));
        }

        #endregion

        #region speziell für Solar

        /// <summary>
        /// Works only when istBestellungHomebox accepts the pick list id cast to int. The order is
        /// then marked as laid out via its Options and the event is raised; otherwise an error
        /// message is shown.
        /// </summary>
        private void GeliefertButton_Click(object sender, RoutedEventArgs e)
        {
            VersandartenBarcode.SetFocus();
            this.LastActionedButton = (WMS.Controls.cylatroButton)sender;

            cylatroBestellung Bestellung = new cylatroBestellung();
            if (Bestellung.istBestellungHomebox((int)GlobalWMS.Instance.nPickListeKommiID))
            {
                Bestellung.setBestellungAufgelegt((cylatroWhCodeOptions)Bestellung.Options);
                UpdatetLastActionedButton();
                if (EineVersandArtAusgewaehlt != null)
                    EineVersandArtAusgewaehlt(this, new EineVersandArtAusgewaehltEventArgs(GlobalWMS.Instance.nPickListeKommiID));
            }
            else
            {
                GlobalWMS.Instance.ShowMessage("Fehler", "Bei dieser Bestellung sind keine Solarmodule zu verarbeiten!");
            }
        }

        /// <summary>
        /// Counterpart of GeliefertButton_Click with the same check, marking the order as not laid
        /// out instead.
        /// </summary>
        private void NichtGeliefertButton_Click(object sender, RoutedEventArgs e)
        {
            VersandartenBarcode.SetFocus();
            this.LastActionedButton = (WMS.Controls.cylatroButton)sender;

            cylatroBestellung Bestellung = new cylatroBestellung();
            if (Bestellung.istBestellungHomebox((int)GlobalWMS.Instance.nPickListeKommiID))
            {
                Bestellung.setBestellungNichtAufgelegt((cylatroWhCodeOptions)Bestellung.Options);
                UpdatetLastActionedButton();
                if (EineVersandArtAusgewaehlt != null)
                    EineVersandArtAusgewaehlt(this, new EineVersandArtAusgewaehltEventArgs(GlobalWMS.Instance.nPickListeKommiID));
            }
            else
            {
                GlobalWMS.Instance.ShowMessage("Fehler", "Bei dieser Bestellung sind keine Solarmodule zu verarbeiten!");
            }
        }

        #endregion

        #region Packtisch

        private void btPackTisch_Click(object sender, RoutedEventArgs e)
        {
            NumPadControll.Margin = Content5.Margin;
            NumPadControll.Width = Content2.Width;
            // The final margin is the fixed Thickness set next; only the width from Content2 and
            // the height of 334.2 are kept.
            NumPadControll.Height = 334.2;

            NumPadControll.Margin = new Thickness(171, 152, 0, 0);
            NumPadControll.setData(VersandartenBarcode, false, Content5.Width);

            // The pick list's packing table is read and cleared before the dialog. If the dialog
            // is cancelled it is put back.
            int iPacktisch = GlobalWMS.Instance.getAndClearPicklistePacktisch();
            // Kept so that both a failed save and a cancelled dialog can write the old table back.
            int iPacktischAlt = iPacktisch;
            // On confirm the new table is saved. On success the pick list is marked as
            // commissioned and the event is raised.
            if (NumPadControll.showForPacktisch(out iPacktisch, true))
            {
                if (GlobalWMS.Instance.setNeuePicklistePacktisch(iPacktisch))
                {
                    GlobalWMS.Instance.setPickListeKommiissioniert(GlobalWMS.Instance.nPickListeKommiID);
                    UpdatetLastActionedButton();

                    if (EineVersandArtAusgewaehlt != null)
                        EineVersandArtAusgewaehlt(this, new EineVersandArtAusgewaehltEventArgs(GlobalWMS.Instance.nPickListeKommiID));
                }
                else
                {
                    //vorherigen Wert wiederherstellen, da die Pickliste beim Kommiissionieren als Nutzer für Pack-Tisch eingetragen wird
                    GlobalWMS.Instance.setNeuePicklistePacktisch(iPacktischAlt);
                }
            }
            else
            {
                GlobalWMS.Instance.setNeuePicklistePacktisch(iPacktischAlt);
            }
        }

        #endregion

        #region Ziffernpad

        private void NumPadControll_GetNumpadValue(string value)
        {
            // In amount mode, "0" and "1" toggle the weighed/manual buttons and set "1,5" or "1"
            // through setUnit; every other key goes to countLabel.
            if (LoadingVersandarten)
            {
                switch (value)
                {
                    case "0":
                        manuellButton.IsChecked = false;
                        gewogenButton.IsChecked = true;
                        setUnit(false);
                        break;
                    case "1":
                        manuellButton.IsChecked = true;
                        gewogenButton.IsChecked = false;
                        setUnit(true);
                        break;
                    default:
                        countLabel(value);
                        break;
                }
            }
            else
            {
                // In weight mode, all keypad input is ignored while the weight-obligation option
                // is positive.
                bool istBlockiert = GlobalWMS.Instance.cylatroWarenlager.Optionen.nEinArtikelProzessGewichtPflicht > 0;
                if (istBlockiert)
                    return;

                switch (value)
                {
                    // Copies the keypad value into the weight text and labels it as weighed.
                    case "0": //Gewogen

                        GeseztesGewicht.Text = "gewogenes Gewicht:";
                        EinzelnesGewicht.Text = NumPadControll.Value;
                        manuellButton.IsChecked = false;
                        gewogenButton.IsChecked = true;

                        break;
                    case "1": //Manuell
                        decimal Gewicht;
                        // Parses the current weight text with the current culture. Only a
                        // successful parse is pushed into the keypad, so a non-numeric text leaves
                        // the keypad value unchanged.
                        bool ValidInput = decimal.TryParse(EinzelnesGewicht.Text, out Gewicht);

                        if (ValidInput)
                            NumPadControll.DecimalValue = Gewicht;

                        GeseztesGewicht.Text = "manuelles Gewicht:";

                        manuellButton.IsChecked = true;
                        gewogenButton.IsChecked = false;

                        break;
                    default: //Präsizisere Gewichteingabe

                        // Any other key copies the keypad's current value into the weight text.
                        EinzelnesGewicht.Text = NumPadControll.Value;

                        break;
                }
            }
        }

        #endregion

        #endregion

        #region Versandabbruch

       
        private void btnVersandAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling adds a picklisteEioDaten step and removes the versandartenAnzeigen step,
            // then raises the event like a completed step.
            GlobalWMS.Instance.AB.Add(new ArbeitsbschrittPosition(ABSchritt.Arbeitsschritt_picklisteEioDaten, 0));
            GlobalWMS.Instance.AB.Remove(new ArbeitsbschrittPosition(ABSchritt.Arbeitsschritt_versandartenAnzeigen, 0));
            UpdatetLastActionedButton();
            if (EineVersandArtAusgewaehlt != null)
                EineVersandArtAusgewaehlt(this, new EineVersandArtAusgewaehltEventArgs(GlobalWMS.Instance.nPickListeKommiID));
        }

        #endregion

        /// <summary>
        /// Checked after each save. While it is true, a successful save does not advance to the
        /// next article.
        /// </summary>
        bool myChangedEvent = false;
        #region TGA

        private void serialEnter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WeiterButton.IsEnabled = false;

            VersandartenBarcode.Text = VersandartenBarcode.Text.Trim();
            // The text is trimmed first so that getBarcodeSerial and the charge lookup see the
            // same value.
            var SerienBarcodeData = VersandartenBarcode.getBarcodeSerial(false);


            cylatroCharge jCharge = new cylatroCharge(); ;
            // Only a key above -1 (an article) triggers a lookup of the warehouse's charges for
            // that article with the scanned text. The first match is used and the rest are
            // ignored.
            if (artikelFuerTGA[aktuellerTGAArtikel].kVersandart > -1) // wird kommissioniert
            {
                cylatroWarenlager lager = GlobalWMS.Instance.cylatroWarenlager;
                cylatroChargenList SerialList = lager.getChargenList(artikelFuerTGA[aktuellerTGAArtikel].kVersandart, -1, -1, VersandartenBarcode.Text);
                if (SerialList.Count > 0)
                {
                    jCharge = SerialList[0];
                }
            }

            // The scan is accepted if it parses as a serial number, a charge was found, or
            // isEAN8digit accepts the text. Otherwise an error naming the scanned text is shown.
            if (SerienBarcodeData.istSeriennummer || jCharge.kArtikelCharge > 0 || VersandartenBarcode.isEAN8digit())
            {
                // The serial is stored with the TGA amount and "none". The article passed is the
                // entry's key when kArtikelCharge is -1, and the found charge's kArtikel
                // otherwise.
                _serial[0].add(VersandartenBarcode.Text, TGAAmount.Text, "none", false, jCharge.kArtikelCharge == -1 ? artikelFuerTGA[aktuellerTGAArtikel].kVersandart : jCharge.kArtikel);

                // After a successful save the index advances. The next TGA entry is shown, or,
                // once TGA is done, the first MHD entry with the TGA amount hidden, or the capture
                // finishes.
                if (_serial[0].save() && !myChangedEvent)
                {
                    aktuellerTGAArtikel++;
                    if (artikelFuerTGA.Count > aktuellerTGAArtikel)
                    {
                        zeigeNaechstenTGA();
                    }
                    else if (artikelFuerMHD.Count > 0)
                    {
                        frameTGA.Visibility = Visibility.Visible;
                        TGAAmount.Visibility = Visibility.Collapsed;
                        TGAAmount.IsEnabled = false;

                        zeigeNaechstenMHD();
                    }
                    else
                    {
                        BestelleVersandart();
                    }

                    VersandartenBarcode.SetFocus();
                }
            }
            else
            {
                GlobalWMS.Instance.ShowMessage("Fehler", ResourcesControl.getText("BestellungenMHDERfassen_6") + VersandartenBarcode.Text + ResourcesControl.getText("BestellungenMHDERfassen_7"));
            }


            // Re-enabled on every path, including a rejected scan or a failed save.
            WeiterButton.IsEnabled = true;

        }

        #endregion

        #region MHD

        private void serialMHDEnter_Click(object sender, RoutedEventArgs e)
        {
            DateTime dtDummy;
            // The date must parse with the current culture's rules before anything is built from
            // it.
            bool ValidData = DateTime.TryParse(MHD.Text, out dtDummy);
            WeiterButton.IsEnabled = false;

            if (ValidData)
            {
                //MHD zu Barcode hinzufügen
                string eanOhneMHD = VersandartenBarcode.Text;
                // The date is built into the barcode by append_MHD_To_EAN. The unmodified text is
                // kept so it can be put back if the result is rejected.
                VersandartenBarcode.Text = append_MHD_To_EAN(VersandartenBarcode.Text, MHD.Text);
                VersandartenBarcode.Text = VersandartenBarcode.Text.Trim();

                var SerienBarcodeData = VersandartenBarcode.getBarcodeSerial(false);

                //Ausgang?
                if (SerienBarcodeData.istMHDBarcode || VersandartenBarcode.isMHDBarcode())
                {
                    // The EAN8 details of the combined code supply the tgaMHD value stored with
                    // the entry.
                    EAN8info EANinfo = VersandartenBarcode.getEAN8Infos(VersandartenBarcode.Text);
                    _serial[1].add(VersandartenBarcode.Text, MHDAmount.Text, EANinfo.tgaMHD.ToString(), false, artikelFuerMHD[aktuellerMHDArtikel].kVersandart);
                    // Same advance rule as for serials: the next MHD entry is shown, or the
                    // capture finishes after the last one.
                    if (_serial[1].save() && !myChangedEvent)
                    {
                        aktuellerMHDArtikel++;
                        if (artikelFuerMHD.Count > aktuellerMHDArtikel)
                        {
                            frameTGA.Visibility = Visibility.Visible;

                            zeigeNaechstenMHD();
                        }
                        else
                        {
                            BestelleVersandart();
                        }

                        VersandartenBarcode.SetFocus();
                    }
                }
                else
                {
                    GlobalWMS.Instance.ShowMessage("Fehler", ResourcesControl.getText("BestellungenMHDERfassen_6") + VersandartenBarcode.Text + ResourcesControl.getText("BestellungenMHDERfassen_7"));
                    // On rejection the field gets its text from before the date was appended, so
                    // the next attempt does not stack a second date.
                    VersandartenBarcode.Text = eanOhneMHD;
                }
            }
            else
            {
                // Shown when the date text does not parse; the barcode field is left untouched.
                GlobalWMS.Instance.ShowMessage("Fehler", ResourcesControl.getText("BestellungenMHDERfassen_4") + MHD.Text + ResourcesControl.getText("BestellungenMHDERfassen_5"));
            }

            WeiterButton.IsEnabled = true;
        }

        /// <summary>
        /// Called from serialMHDEnter_Click only after the date text has parsed, but the substring
        /// positions count from the end of the text, not from the parsed date.
        /// </summary>
        private string append_MHD_To_EAN(string EAN, string MHD)
        {
            // Builds a barcode from EanPrefix, the last 5 characters of the scanned code, then two
            // 2-character slices of the date text taken from the end, then a trailing "0". For
            // "31.12.2025" the slices are "25" (last two) and "12" (positions Length-7 and
            // Length-6), so a code ending "12345" becomes prefix + "12345" + "25" + "12" + "0".
            // Throws ArgumentOutOfRangeException if the code is shorter than 5 or the date text
            // shorter than 7 characters.
            EAN = VersandartenBarcode.EANPrefix + EAN.Substring(EAN.Length - 5) + MHD.Substring(MHD.Length - 2, 2) + MHD.Substring(MHD.Length - 7, 2) + "0";
            return EAN;
        }

        #endregion


        #region New Control

        private void FilterChanged(object sender, EventArgs e)
        {
            // Only scan fields are handled; other senders are ignored.
            if (sender is cylatroScanfeld)
            {
                var barcode = (cylatroScanfeld)sender;

                decimal barcodeDecimal = 0.0m;
                // Calls handleAmount only when the text parses as a decimal at least as large as
                // intAmount. With intAmount "2", a scanned "3" passes, and because 3 is above 1
                // the active amount field is set back to "2".
                if (decimal.TryParse(barcode.Text, out barcodeDecimal) && barcodeDecimal >= intAmount.getDecimal())
                    handleAmount(barcode, barcodeDecimal);
            }
        }

        #endregion

        #endregion
    }
}
