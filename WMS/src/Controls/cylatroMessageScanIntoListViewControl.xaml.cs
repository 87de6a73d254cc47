/*
 * Modal dialog that collects scanned serial numbers into a list until a wanted count is reached,
 * then confirms itself. initControl must run before scanning: it sets the title, count, mode and
 * earlier (key, serial) pairs, and in Seriennummern mode it loads the article's stock records for
 * one warehouse. Each barcode goes through tbItem_Barcode, which rejects duplicates and earlier
 * pairs. In Seriennummern mode with tracking, it checks the serial against the loaded records,
 * accepting unknown serials only while untracked records remain and otherwise opening a picker in
 * which a stock record can be given the scanned serial. In SeriennummernWE mode a serial already
 * stored for the key is rejected. Accepted serials are kept in lScans and exposed through
 * ValueList.
 */
using prireTec;
using prireTec.classes.solsaTec;
using solsaTec = prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Linq;
using WMS.Core;

namespace WMS.Controls
{
    /// <summary>
    /// Interaktionslogik für cylatroMessageScanIntoListViewControl.xaml
    /// </summary>
    public partial class cylatroMessageScanIntoListViewControl : ModalUserControl
    {
        /// <summary>
        /// Seriennummern checks scans against stock records loaded for an article and warehouse;
        /// SeriennummernWE only rejects serials that already exist for the key.
        /// </summary>
        public enum ControlMode
        {
            Seriennummern,
            SeriennummernWE,
        }

        /// <summary>
        /// Key that earlier pairs and the SeriennummernWE lookup are compared against; initControl
        /// also passes it as the article to the stock queries.
        /// </summary>
        private int kKey = 0;
        private int nWunschAnzahl = 0;
        private string cTitel;
        private bool bDoppelteVorkommenErlaubt = false;
        
        private ControlMode oControlMode;

        /// <summary>
        /// Earlier (key, serial) pairs: Item1 is matched against the key or article, Item2 against
        /// the serial. initControl replaces null with an empty list.
        /// </summary>
        private List<System.Tuple<int, string>> lOldSerNos = null;

        /// <summary>
        /// Stock records whose serials can be scanned or picked; filled only in Seriennummern mode.
        /// </summary>
        solsaTec.bririLiaList lLagerartikelList;
        List<solsaTec.bririLia> lEntfernteLagerartikel = new List<solsaTec.bririLia>();

        /// <summary>
        /// Untracked stock records still free for unknown serials, after subtracting the earlier
        /// pairs that used one.
        /// </summary>
        private int nOhneVerfolgungDBSerNos = 0;
        private bool bOhneSerNoVerfolgung = false;
        /// <summary>
        /// Unknown serials accepted so far against nOhneVerfolgungDBSerNos.
        /// </summary>
        private int nUnknownSerNoScans = 0;

        /// <summary>
        /// Kept so the hint text can be restored after the picker closes.
        /// </summary>
        private string cInitialInhalt = "";
        private string cOldSerNoScanned = "";

        public List<string> ValueList
        {
            get
            {
                // An empty scan list yields null, not an empty list.
                if (lScans.Count > 0)
                {
                    List<string> lValues = new List<string>();

                    foreach (cylatroObject oItem in lScans)
                    {
                        lValues.Add(oItem.GetStringOrDefault("cValue", null));
                    }

                    return lValues;
                }
                else
                {
                    return null;
                }
            }
        }

        private cylatroObjectList<cylatroObject> lScans = new cylatroObjectList<cylatroObject>();

        public cylatroMessageScanIntoListViewControl()
        {
            this.InitializeComponent();

            this.Loaded += MessageControl_Loaded;

            this.Focusable = true;
            this.tbItem.Focusable = true;

            this.Focus();
        }

        public void initControl(ControlMode oMode, string cTitle = "", string cButtonOK = "", string cButtonAbort = "", string cLabeltext = "", string cHinweis = "", int nWunschAnzahl = 0, int kKey = 0, bool bDoppelteVorkommenErlaubt = false, bool bPlaySound = true, List<System.Tuple<int, string>> lSerNoList = null, bool bOhneSerNoVerfolgung = false, int kKey2 = 0)
        {
            // The label parameters default to an empty string, so the fallback texts appear only
            // when null is passed explicitly.
            btOk.Content = cButtonOK == null ? "OK" : cButtonOK;

            btZurück.Content = cButtonAbort == null ? "Zurück" : cButtonAbort;


            this.cTitel = cTitle;

            // Shows the counter, for example "Title (0/5)"; checkAnzahl updates it after each
            // change.
            this.tbTitle.Text = cTitle + " (0/" + nWunschAnzahl + ")"; ;

            this.tbInhalt.Text = this.cInitialInhalt = cHinweis;

            this.tbItem.LabelText = cLabeltext;

            this.kKey = kKey;

            this.oControlMode = oMode;

            this.bOhneSerNoVerfolgung = bOhneSerNoVerfolgung;

            this.bDoppelteVorkommenErlaubt = bDoppelteVorkommenErlaubt;
            this.nWunschAnzahl = nWunschAnzahl;

            // A null list becomes empty so the later loops need no null check.
            this.lOldSerNos = lSerNoList == null ? new List<System.Tuple<int, string>>() : lSerNoList;

            if (bPlaySound)
            {
                this.playErrorSound();
            }

            this.RegisterButton(this.btZurück, ModalDialogResult.Abort, true);
            this.RegisterButton(this.btOk, ModalDialogResult.OK, true);

            // Stock lists are loaded only in Seriennummern mode, with kKey as article and kKey2 as
            // warehouse; the two calls must stay in this order.
            if (oControlMode == ControlMode.Seriennummern)
            {
                FillLagerArtikelList(kKey, kKey2);
                FillLagerArtikelListOhneVerfolgung(kKey, kKey2);
            }
        }

        private void FillLagerArtikelList(int kArtikel, int kWarenlager)
        {
            // Selects records of the article in the warehouse with no order or delivery position
            // and a cSeriennr other than the literal the untracked query selects.
            lLagerartikelList = solsaTec.bririLiaList.FindCompleteBySql(
                " tLagerartikel.kBestellPos = 0 AND tLagerartikel.kLieferscheinPos = 0 AND tLagerartikel.kArtikel = @kArtikel " +
                " AND tLagerartikel.kWarenlager = @kWarenlager AND tLagerartikel.cSeriennr != '#$KEINE$#' ",
                "",
                new prireTec.pelriTix("kArtikel", kArtikel),
                new prireTec.pelriTix("kWarenlager", kWarenlager));

            // Records matching an earlier pair are moved out of the selectable list into
            // lEntfernteLagerartikel, so they are neither matched by a scan nor offered in the
            // picker.
            foreach (System.Tuple<int, string> oTuple in this.lOldSerNos)
            {
                for (int i1 = 0; i1 < lLagerartikelList.Count; i1++)
                {
                    if (lLagerartikelList[i1].cSeriennr == oTuple.Item2 && lLagerartikelList[i1].kArtikel == oTuple.Item1)
                    {
                        lEntfernteLagerartikel.Add(lLagerartikelList[i1]);
                        lLagerartikelList.Remove(lLagerartikelList[i1]);
                    }
                }
            }

            return;
        }
        /// <summary>
        /// This must run after FillLagerArtikelList because it reads the tracked records that it removed.
        /// </summary>
        private void FillLagerArtikelListOhneVerfolgung(int kArtikel, int kWarenlager)
        {
            solsaTec.bririLiaList alListOhneVerfolgung = solsaTec.bririLiaList.FindCompleteBySql(
                " tLagerartikel.kBestellPos = 0 AND tLagerartikel.kArtikel = @kArtikel AND tLagerartikel.cSeriennr = '#$KEINE$#' " +
                " AND tLagerartikel.kWarenlager = @kWarenlager AND tLagerartikel.kLieferscheinPos = 0",
                "",
                new prireTec.pelriTix("kArtikel", kArtikel),
                new prireTec.pelriTix("kWarenlager", kWarenlager));

            // Starts with all untracked records, then takes one off for every earlier pair of this
            // article that did not match a removed tracked record. Example: 3 untracked records
            // and two earlier pairs for the article, one of which matched a tracked record, gives
            // 3 - 1 = 2.
            this.nOhneVerfolgungDBSerNos = alListOhneVerfolgung.Count();

            foreach (System.Tuple<int, string> oTuple in lOldSerNos)
            {
                if (oTuple.Item1 == kArtikel)
                {
                    bool bVorhanden = true;
                    for (int i1 = 0; i1 < lEntfernteLagerartikel.Count; i1++)
                    {
                        if (lEntfernteLagerartikel[i1].cSeriennr == oTuple.Item2 && lEntfernteLagerartikel[i1].kArtikel == oTuple.Item1)
                        {
                            bVorhanden = false;
                        }
                    }

                    if (bVorhanden == true)
                    {
                        nOhneVerfolgungDBSerNos--;
                    }
                }
            }

            return;
        }

        private void btOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void checkAnzahl()
        {
            this.tbTitle.Text = this.cTitel + " (" + lScans.Count + "/" + this.nWunschAnzahl + ")";

            if (this.nWunschAnzahl > 0)
            {
                // With a wanted count, OK is enabled only at exactly that count; with 0 the button
                // state is left alone.
                this.btOk.IsEnabled = this.nWunschAnzahl == lScans.Count;
            }
        }

        private void tbItem_Barcode(object sender, BarcodeEventArgs e)
        {
            // Scans beyond the wanted count are ignored; with a wanted count of 0 every scan is
            // ignored.
            if (lScans.Count >= this.nWunschAnzahl) { return; }

            int nError = 0;

            // Both checks are skipped when duplicates are allowed; an earlier pair matches only
            // when its key equals kKey.
            if (!this.bDoppelteVorkommenErlaubt)
            {
                foreach (cylatroObject oItem in lScans)
                {
                    if (oItem.GetStringOrDefault("cValue", null) == this.tbItem.Text)
                    {
                        nError = 202000050; //Seriennummer wurde schon gescannt!
                        break;
                    }
                }

                if (this.lOldSerNos != null && this.lOldSerNos.Count > 0)
                {
                    foreach (System.Tuple<int, string> oTuple in this.lOldSerNos)
                    {
                        if (this.kKey == oTuple.Item1 && this.tbItem.Text == oTuple.Item2)
                        {
                            nError = 202000201; //Artikel wurde schon gescannt!
                            break;
                        }
                    }
                }
            }

            if (nError == 0)
            {
                // Example with nOhneVerfolgungDBSerNos at 2: the first two serials not found in
                // lLagerartikelList are accepted and counted, and the third opens the picker and
                // is rejected with an error.
                if (IsEazyShippingExistingSerNo())
                {
                    bool bVorhanden = false;
                    foreach (solsaTec.bririLia oItem in lLagerartikelList)
                    {
                        if (oItem.cSeriennr == this.tbItem.Text) { bVorhanden = true;}
                    }

                    if (bVorhanden == false)
                    {
                        if (this.nOhneVerfolgungDBSerNos > this.nUnknownSerNoScans)
                        {
                            this.nUnknownSerNoScans++;
                        }
                        else
                        {
                            // The scan itself is not added here; the picker offers to give the
                            // scanned serial to a stock record instead.
                            ShowExistingSerNoWindow(this.tbItem.Text, true);
                            nError = 203000712;
                        }
                    }
                }
                else if (this.oControlMode == ControlMode.SeriennummernWE)
                {
                    solsaTec.bririLia oLagerartikelCheck = new solsaTec.bririLia();
                    
                    // A positive kLagerArtikel after this lookup means the serial already exists
                    // for the key, so the scan is refused.
                    oLagerartikelCheck.fillWithOneSerNoArt(kKey, this.tbItem.Text);

                    if (oLagerartikelCheck.kLagerArtikel > 0)
                    {
                        nError = 203000164;
                    }
                }
            }

            if (nError > 0)
            {
                // On any error the message is shown, the field is cleared and nothing is added.
                ShowMessage(GlobalWMS.Instance.getFehlertext(nError), MessageType.Error, true);

                this.tbItem.Text = "";

                return;
            }

            AddToSerNoList(this.tbItem.Text);

            this.tbItem.Text = "";

            // This may confirm the dialog at once when this scan reached the wanted count.
            CheckIfSerNoScanDone();
        }

        private bool IsEazyShippingExistingSerNo()
        {
            return oControlMode == ControlMode.Seriennummern && !bOhneSerNoVerfolgung;
        }

        private void CheckIfSerNoScanDone()
        {
            if (this.lScans.Count == this.nWunschAnzahl)
            {
                // Confirms the dialog automatically as soon as the list holds exactly the wanted
                // count.
                OKClicked();
            }
        }

        private void AddToSerNoList(string cSerNo)
        {
            cylatroObject oNew = new cylatroObject();

            oNew.addOrSetMember("cValue", cSerNo);

            this.lScans.Add(oNew);

            this.checkAnzahl();

            // Setting a temporary list first forces the ListView to rebind, since assigning the
            // same lScans instance again would not refresh it.
            this.lvItems.ItemsSource = new cylatroObjectList<cylatroObject>();
            this.lvItems.ItemsSource = this.lScans;
        }
        
        /// <summary>
        /// Switches between the scan list with its buttons and the picker of system serials; with
        /// bShow false the original hint text is restored.
        /// </summary>
        private void ShowExistingSerNoWindow(string cSerNo, bool bShow = true)
        {
            this.cOldSerNoScanned = cSerNo;

            this.lvItems.Visibility = bShow ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            this.gStandardButtons.Visibility = bShow ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;

            this.lvSystemSerNos.Visibility = bShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.gSystemSerNos.Visibility = bShow ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            this.tbInhalt.Text = bShow ? string.Format("Seriennummer '{0}' ist unbekannt, wählen sie eine aus dem System die ersetzt werden soll.", this.cOldSerNoScanned) : this.cInitialInhalt;

            if (bShow)
            {
                // The picker lists the remaining stock records sorted by serial.
                this.lvSystemSerNos.ItemsSource = lLagerartikelList.OrderBy(oItem => oItem.cSeriennr);

            }
        }

        private void btDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Removes an entry only when exactly one is selected, then updates the counter and the
            // OK state.
            if (this.lvItems.SelectedItems.Count == 1)
            {
                cylatroObject oObject = new cylatroObject();

                oObject = (cylatroObject)this.lvItems.SelectedItem;

                this.lScans.Remove(oObject);

                this.checkAnzahl();

                this.lvItems.ItemsSource = new cylatroObjectList<cylatroObject>();
                this.lvItems.ItemsSource = this.lScans;
            }
        }

        private void btZurück_Click(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private void MessageControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Input.Keyboard.Focus(this.tbItem);
            this.tbItem.Focus();
            System.Windows.Input.Keyboard.Focus(this.tbItem);
            this.tbItem.Focus();
        }

        private void btSystemSerNosAbbrechen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ShowExistingSerNoWindow("", false);

            fr.SetFocus(this.tbItem);
        }

        private void btSystemSerNosNeueNehmen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The chosen stock record gets the unknown scanned serial as cSeriennr and is saved to
            // the database, the picker closes, and an entry taken from the record's cSeriennr
            // member is added. Unlike the unknown-serial path, this does not increment
            // nUnknownSerNoScans.
            if (this.lvSystemSerNos.SelectedItems.Count == 1)
            {
                cylatroObject oObject = new cylatroObject();
                cylatroObject oNew = new cylatroObject();

                oNew = (cylatroObject)this.lvSystemSerNos.SelectedItem;

                // The selected picker item is the stock record itself, so the cast reaches the
                // same object.
                prireTec.classes.solsaTec.bririLia oLagerartikel = (prireTec.classes.solsaTec.bririLia)oNew;

                oLagerartikel.cSeriennr = cOldSerNoScanned;
                oLagerartikel.updateInDB();
                
                ShowExistingSerNoWindow("", false);

                oObject.addOrSetMember("cValue", oNew.GetStringOrDefault("cSeriennr", null));

                this.lScans.Add(oObject);

                this.checkAnzahl();
                // Completion is checked before the list is rebound, so the dialog may confirm
                // first.
                CheckIfSerNoScanDone();

                this.lvItems.ItemsSource = new cylatroObjectList<cylatroObject>();
                this.lvItems.ItemsSource = this.lScans;

                
                fr.SetFocus(this.tbItem);
            }
        }
    }
}
