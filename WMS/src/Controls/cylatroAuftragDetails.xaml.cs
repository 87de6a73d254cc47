/*
 * Shows the details of one order in a list view and a weighted progress bar of how far it has been
 * delivered. Setting Bestellung resets the view and starts a BackgroundWorker, which loads the
 * order row and the display option list off the UI thread. When the worker completes, the UI
 * thread turns each option into one or more 32-character lines, colours the image border, and
 * computes the progress bar from delivered and picked quantities. The order object is kept
 * afterwards: double-click shows a row's full text, Ctrl+C copies it, and the address button edits
 * the order's delivery address.
 */
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;
using WMS.Views;
using talteNorWPF;

namespace WMS.Controls
{
    public partial class cylatroAuftragDetails : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Key of the currently shown order; 0 means no order is selected.
        /// </summary>
        protected int kBestellung;

        /// <summary>
        /// Bound through DataContext = this; raised by hand via OnPropertyChanged after a load
        /// because the auto-property does not notify.
        /// </summary>
        public System.Windows.Visibility ChangeAdressVisibility { get; set; }

        protected BackgroundWorker oWorker;
        /// <summary>
        /// A change is ignored while a load is still running, so a value set during loading is lost
        /// rather than queued. Negative values still run Reset but leave the key unchanged. Zero
        /// clears the view and starts no load.
        /// </summary>
        public int Bestellung
        {
            get
            {
                return kBestellung;
            }
            set
            {
                if (kBestellung != value && !oWorker.IsBusy)
                {
                    Reset();
                    if (value == 0)
                    {
                        kBestellung = value;
                        return;
                    }
                    else if (value > 0)
                    {
                        tbInfo.Text = "Wird geladen";
                        kBestellung = value;
                        // The argument is not read by the worker; LoadBestellung uses the
                        // kBestellung field set just above.
                        oWorker.RunWorkerAsync(value);
                    }
                }
            }
        }
        /// <summary>
        /// Display options, one per order column to show; the names must match column aliases of
        /// the query in LoadBestellung.
        /// </summary>
        private cylatroWarenlageroptionenauftragdetailsList lOptions;

        protected cylatroBestellung oBestellung = new cylatroBestellung();
        /// <summary>
        /// Runs on the worker thread, so it only fills oBestellung and lOptions and touches no
        /// controls. The query aggregates only positions of nType 1 or 11 into quantities, all
        /// positions into prices, and picklist positions with status below 40 as in-progress
        /// amounts.
        /// </summary>
        private void LoadBestellung()
        {
            if (kBestellung == 0)
            {
                return;
            }
            oBestellung = new cylatroBestellung();
            // Quantities are weighted so one ordered piece counts 4: delivered counts 4, picklist
            // status 10 counts 1, status 20 counts 2, and status 30 counts 3. Net price applies
            // the discount per position, and gross also adds VAT; both are rounded to 2 decimals.
            string sqlQuery = string.Format(@"select tBestellung.cBestellNr, tBestellung.kBestellung, tBEstellung.cAnmerkung, tBEstellung.cBeschreibung, tBestellung.cInetBestellNr,
tbestellung.cStatus, tbestellung.cVersandInfo, tBestellung.cVerwendungszweck, tBEstellung.dGedruckt, tbestellung.fZusatzGewicht,
tBestellung.dErstellt,tBestellung.dBezahlt, tVersandart.cName cVersandartName,ISNULL(tt2.fAuftragsMenge,0) fAuftragsMenge,ISNULL(tt2.fGeliefertMenge,0) fGeliefertMenge,ISNULL(tt2.fInArbeitMenge10,0) fInArbeitMenge10,ISNULL(tt2.fInArbeitMenge20,0) fInArbeitMenge20,ISNULL(tt2.fInArbeitMenge30,0) fInArbeitMenge30
,tfirma.cName as cFirma
, isnull(tLieferadresse.cPLZ,'') + ' ' + isnull(tLieferadresse.cOrt,'') cLieferadresseOrt      
, isnull(tLieferadresse.cVorname,'') + ' ' + isnull(tLieferadresse.cName,'') cLieferadresseName
,tLieferadresse.cStrasse cLieferadresseStrasse
,tLieferadresse.cLand cLieferadresseLand
,tversandart.cName cLogistikName
, isnull(tRechnungsadresse.cPLZ,'') + ' ' + isnull(tRechnungsadresse.cOrt,'') cRechnungsadresseOrt
, isnull(tRechnungsadresse.cVorname,'') + ' ' + isnull(tRechnungsadresse.cName,'') cRechnungsadresseName
,tRechnungsadresse.cStrasse cRechnungsadresseStrasse
,tRechnungsadresse.cLand cRechnungsadresseLand
,isnull(tShop.cName,'') cShop
,tZahlungsart.cName cZahlungsartName
, isnull(tlieferadresse.cVorname,'') + ' ' + isnull(tlieferadresse.cName,'') cKundenname
,tlieferadresse.cFirma cFirmaKunde
,ttext.cName Textname
,isnull(ttext.cText,'') cText
,tbestellung.kColor
,CASE tPlattform.nPlattform WHEN 2 THEN tShop.cName ELSE tplattform.cName END as cPlattform
,tt2.fVKNetto
,tt2.fVKBrutto
,tLieferadresse.kLieferAdresse
,Benutzer.cName AS cBenutzerName
from tBestellung 
left join tLieferadresse on tLieferadresse.kLieferAdresse = tBestellung.klieferadresse
left join trechnungsadresse on trechnungsadresse.krechnungsadresse = tBestellung.krechnungsadresse
left join tkunde on tkunde.kkunde = tbestellung.tkunde_kkunde
left join tversandart on tversandart.kversandart = tBestellung.tVersandArt_kversandart
left join tfirma on tfirma.kfirma = tbestellung.kfirma
left join tshop on tshop.kshop = tbestellung.kshop
left join tZahlungsart on tzahlungsart.kZahlungsart = tbestellung.kZahlungsArt
left join tplattform on tplattform.nPlattform = tbestellung.nPlatform
LEFT JOIN eazybusiness.dbo.tbenutzer AS Benutzer ON Benutzer.kBenutzer = tBestellung.tBenutzer_kBenutzer
left join ( select tBestellpos.tBestellung_kBestellung , 
                  sum(CASE WHEN tBestellpos.nType in (1,11) THEN tBestellpos.nAnzahl END) * 4  fAuftragsMenge , 
                  sum(CASE WHEN tBestellpos.nType in (1,11) THEN isNull(t2.fAnzahl,0) END) * 4 fGeliefertMenge, 
                  sum(CASE WHEN tBestellpos.nType in (1,11) THEN isNull(t3.fInArbeitMenge10,0) END) fInArbeitMenge10,
                  sum(CASE WHEN tBestellpos.nType in (1,11) THEN isNull(t3.fInArbeitMenge20,0) END) * 2 fInArbeitMenge20 ,
                  sum(CASE WHEN tBestellpos.nType in (1,11) THEN isNull(t3.fInArbeitMenge30,0) END) * 3 fInArbeitMenge30 ,
                   CAST(ROUND(SUM((tbestellpos.nAnzahl*tbestellpos.fVKNetto*(100-tbestellpos.fRabatt)/100.0)), 2) AS DECIMAL(10,2)) fVKNetto ,
                   CAST(ROUND(SUM((tbestellpos.nAnzahl*tbestellpos.fVKNetto*(100-tbestellpos.fRabatt)/100.0)*(100+tbestellpos.fMwSt)/100), 2) AS DECIMAL(10,2)) fVKBrutto
                          from tBestellpos
                          left join tArtikel on (tArtikel.kArtikel = tBestellpos.tArtikel_kArtikel)
                          left join (select sum(fAnzahl) fAnzahl, kBestellPos from tlieferscheinpos group by kBestellPos) as t2 on t2.kBestellPos = tBestellpos.kBestellpos
                          left join (select  isNull(sum(CASE WHEN tPicklistePos.nStatus  = 30 THEN isNull(fAnzahl,0)  END),0)   fInArbeitMenge30,
                                             isNull(sum(CASE WHEN tPicklistePos.nStatus  = 20 THEN isNull(fAnzahl,0)  END),0)   fInArbeitMenge20,
                                             isNull(sum(CASE WHEN tPicklistePos.nStatus  = 10 THEN isNull(fAnzahl,0)  END),0)   fInArbeitMenge10,
                                             kBestellPos
                                         from tpicklistepos 
                               where tPicklistePos.nStatus < 40 group by kBestellPos) as t3 on  t3.kBestellPos = tBestellpos.kBestellpos
           group by tBestellpos.tBestellung_kBestellung
) as tt2 on tt2.tBestellung_kBestellung = tBestellung.kBestellung
left join ttext on ttext.ktext = tbestellung.ttext_ktext
where tBestellung.kBestellung = {0}", kBestellung);
            oBestellung.fillFromDB(sqlQuery);
            // The option list is only fetched when the order was found, so an unknown key yields
            // no rows.
            if (oBestellung.kBestellung > 0)
            {
                //Optionen
                lOptions = new cylatroWarenlageroptionenauftragdetailsList();
                lOptions.fetchAllObjects();
            }
        }

        /// <summary>
        /// Reads kColor with its lowest byte as red, the next as green and the third as blue. For
        /// example, 0x00FF00 gives green 255, and 0x0000FF gives red 255.
        /// </summary>
        private void setImageBorgerColor(int kColor)
        {
            byte _byte = Convert.ToByte(kColor & 0xFF);
            byte _byte1 = Convert.ToByte((kColor & 0xFF00) >> 8);
            byte _byte11 = Convert.ToByte((kColor & 0xFF0000) >> 16);
            Color farben = Color.FromRgb(_byte, _byte1, _byte11);
            var converter = new BrushConverter();
            // Round-trips the colour through its "#AARRGGBB" string to obtain a brush.
            var brush = (Brush)converter.ConvertFromString(farben.ToString());
            oImageBorder.OpacityMask = Brushes.White;
            oImageBorder.Background = brush;
        }

        /// <summary>
        /// Reset runs before the worker exists; it does not use oWorker. The Bestellung setter
        /// needs oWorker, so it must not be set before the constructor finishes.
        /// </summary>
        public cylatroAuftragDetails()
        {
            InitializeComponent();
            ChangeAdressVisibility = System.Windows.Visibility.Collapsed;
            this.DataContext = this;
            Reset();
            oWorker = new BackgroundWorker();
            oWorker.RunWorkerCompleted += oWorker_RunWorkerCompleted;
            oWorker.DoWork += oWorker_DoWork;
        }

        private void oWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadBestellung();
        }

        /// <summary>
        /// Runs on the UI thread after LoadBestellung. Any exception ends the update silently, and
        /// the rows added up to that point stay visible.
        /// </summary>
        private void oWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Height 0 collapses the status area when there is no order.
                bAuftragStatus.Height = kBestellung == 0 ? 0 : 20;
                if (lOptions != null)
                {
                    foreach (cylatroWarenlageroptionenauftragdetails oOption in lOptions)
                    {
                        switch (oOption.cName)
                        {
                            case "dBezahlt":
                            case "dErstellt":
                            case "dGedruckt":
                                {
                                    // A missing date comes back as DateTime.MinValue and is shown
                                    // as " - ", so date options always produce a row.
                                    string data = oBestellung.GetDateTimeOrDefault(oOption.cName) == DateTime.MinValue ? " - " : oBestellung.GetDateTimeOrDefault(oOption.cName).ToShortDateString();
                                    setDataItems(data, oOption);
                                    break;
                                }
                            case "cText":
                                {
                                    string text = oBestellung.GetStringOrDefault(oOption.cName, null);
                                    // An empty text adds no row; continue moves on to the next
                                    // option just as break would here.
                                    if (string.IsNullOrEmpty(text)) continue;
                                    // Only text containing a line break further in is cut to the
                                    // part before the first "\r\n", starting at index 1.
                                    if (text.IndexOf("\r\n") > 0)
                                    {
                                        text = text.Substring(1, text.IndexOf("\r\n") - 1);
                                    }
                                    setDataItems(text, oOption);
                                    break;
                                }
                            default:
                                {
                                    // Other columns are shown as strings and skipped when empty.
                                    string data = oBestellung.GetStringOrDefault(oOption.cName, null);
                                    if (!string.IsNullOrEmpty(data))
                                    {
                                        setDataItems(data, oOption);
                                    }
                                    break;
                                }
                        }
                    }
                    if (lvData.Items.Count > 0)
                    {
                        tbInfo.Text = "Auftragsdetails";
                        tbInfo.Visibility = System.Windows.Visibility.Visible;
                        // kColor 0 or below keeps a plain white border.
                        if (oBestellung.kColor > 0)
                        {
                            setImageBorgerColor(oBestellung.kColor);
                        }
                        else
                        {
                            oImageBorder.Background = Brushes.White;
                        }
                    }
                    bAuftragStatus.Visibility = oBestellung.kBestellung == 0 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                    // The address button is only shown when the order has a delivery address key.
                    ChangeAdressVisibility = oBestellung != null && (oBestellung).GetInt32OrDefault("kLieferAdresse", 0) > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    OnPropertyChanged("ChangeAdressVisibility");
                    // Weighted delivered-plus-in-progress amount over the weighted ordered amount.
                    // Example: 10 ordered (40), 5 delivered (20), 2 at status 20 (4) gives 24/40 =
                    // 0.6, so the bar shows 60. Missing columns default to -1.
                    double Errechnet =
                        (oBestellung.GetDoubleOrDefault("fGeliefertMenge", -1) + oBestellung.GetDoubleOrDefault("fInArbeitMenge10", -1) + oBestellung.GetDoubleOrDefault("fInArbeitMenge20", -1) + oBestellung.GetDoubleOrDefault("fInArbeitMenge30", -1)) / (oBestellung.GetDoubleOrDefault("fAuftragsMenge", -1));
                    pbAuftragStatus.Value = Errechnet * 100;
                    // The tooltip divides each weighted amount by its weight to show piece counts
                    // again. The format string comes from the message text with that number.
                    pbAuftragStatus.ToolTip = string.Format(WMS.Core.GlobalWMS.Instance.getFehlertext(203000661), oBestellung.GetDoubleOrDefault("fAuftragsMenge", -1) / 4, oBestellung.GetDoubleOrDefault("fGeliefertMenge", -1) / 4, oBestellung.GetDoubleOrDefault("fInArbeitMenge10", -1), oBestellung.GetDoubleOrDefault("fInArbeitMenge20", -1) / 2, oBestellung.GetDoubleOrDefault("fInArbeitMenge30", -1) / 3);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the view to the "no order" state; the status border is hidden but keeps 20
        /// height while an order key is set.
        /// </summary>
        public void Reset()
        {
            pbAuftragStatus.Value = 0;
            tbInfo.Visibility = System.Windows.Visibility.Visible;
            lvData.Items.Clear();
            tbInfo.Text = "Kein Auftrag ausgewählt";

            bAuftragStatus.Visibility = System.Windows.Visibility.Hidden;
            bAuftragStatus.Height = kBestellung == 0 ? 0 : 20;
        }

        /// <summary>
        /// Adds one list row for a value, with tabs and line breaks removed, split into up to three
        /// 32-character lines. For example, a 70-character value becomes characters 0–31, 32–63 and
        /// 64–69. Anything past 96 characters is not shown, but AllValue keeps the untouched
        /// original for the detail dialog. Errors are swallowed, so a failing value just adds no
        /// row.
        /// </summary>
        private void setDataItems(string cData, cylatroWarenlageroptionenauftragdetails oOption)
        {
            try
            {
                string AlleWerte = cData;
                cData = Regex.Replace(cData, @"\t|\n|\r", "");
                // Above 64 characters all three lines are visible. From 33 to 64 characters, two
                // are visible. Up to 32 characters, only one is.
                if (cData.Length > 64)
                {
                    lvData.Items.Add(new AuftragInfoItem()
                    {
                        Key = oOption.cCustomName,
                        Value = cData.Substring(0, 32).Trim(),
                        Value2 = cData.Trim().Substring(32, 32).Trim(),
                        Value2Vis = System.Windows.Visibility.Visible,
                        Value3 = cData.Trim().Substring(64, Math.Min(32, cData.Trim().Length - 64)).Trim(),
                        Value3Vis = System.Windows.Visibility.Visible,
                        AllValue = AlleWerte
                    });
                }
                else if (cData.Length > 32 && cData.Length <= 64)
                {
                    lvData.Items.Add(new AuftragInfoItem()
                    {
                        Key = oOption.cCustomName,
                        Value = cData.Substring(0, 32).Trim(),
                        Value2 = cData.Substring(32, Math.Min(32, (cData.Length - 32))).Trim(),
                        Value2Vis = System.Windows.Visibility.Visible,
                        Value3Vis = System.Windows.Visibility.Collapsed,
                        AllValue = AlleWerte
                    });
                }
                else
                {
                    lvData.Items.Add(new AuftragInfoItem()
                    {
                        Key = oOption.cCustomName,
                        Value = cData.Trim(),
                        Value2Vis = System.Windows.Visibility.Collapsed,
                        Value3Vis = System.Windows.Visibility.Collapsed,
                        AllValue = AlleWerte
                    });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the template part named "Animation" so the bar shows a static fill; it needs the
        /// template to be applied, hence the call from Loaded.
        /// </summary>
        private void stopProgressbarAnimation()
        {
            var progressBarIndicatorAnimatedFill = pbAuftragStatus.Template.FindName("Animation", pbAuftragStatus) as FrameworkElement;
            if (progressBarIndicatorAnimatedFill != null && progressBarIndicatorAnimatedFill.Visibility != System.Windows.Visibility.Hidden)
            {
                progressBarIndicatorAnimatedFill.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Only left Ctrl is checked, and only with exactly one selected row. What is copied is the
        /// shown, trimmed lines joined without separators, not AllValue.
        /// </summary>
        private void Grid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (lvData.SelectedItems.Count == 1)
            {
                if (e.Key == Key.C && Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    Clipboard.SetText((lvData.SelectedItem as AuftragInfoItem).ValueComplete);
                }
            }
        }
        /// <summary>
        /// Opens the first delivery address found for the order's key in an overlay 1024 wide. It
        /// does nothing when the order has no delivery address.
        /// </summary>
        private void btChangeAdresst_Click(object sender, RoutedEventArgs e)
        {
            if (oBestellung != null && (oBestellung).GetInt32OrDefault("kLieferAdresse", 0) > 0)
            {
                Views.Intern.AdresseBearbeiten oAdresseBearbeiten = new Views.Intern.AdresseBearbeiten(WMS.Core.GlobalWMS.Instance.MainView, prireTec.classes.solsaTec.cylatroLieferadresseList.FindByLieferAdresse((oBestellung).GetInt32OrDefault("kLieferAdresse", 0)).FirstOrDefault());
                WMS.Core.GlobalWMS.Instance.MainView.ShowOverlay(oAdresseBearbeiten, true, 1024, ColorMode.Normal);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the handler to a local first so a subscriber leaving between the check and the
        /// call cannot cause a null call.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        private void pbAuftragStatus_Loaded(object sender, RoutedEventArgs e)
        {
            stopProgressbarAnimation();
        }

        /// <summary>
        /// Shows the full original value of the selected row in an HTML message dialog 600 wide.
        /// Newlines become &lt;BR&gt; so the line breaks removed for the list return.
        /// </summary>
        private void Grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvData.SelectedItems.Count == 1)
            {
                AuftragInfoItem oItem = lvData.SelectedItem as AuftragInfoItem;
                if (oItem != null)
                {
                    string text = Regex.Replace(oItem.AllValue, @"\n", "<BR>");
                    cylatroHtmlMessageControl oMessage = new cylatroHtmlMessageControl();
                    oMessage.InitializeControl(text, oItem.Key, "OK");
                    WMS.Core.GlobalWMS.Instance.MainView.ShowDialog(oMessage, false, 600, false, ColorMode.Normal);
                }
            }
        }
    }

    /// <summary>
    /// One list row. Value, Value2 and Value3 hold the displayed line pieces with their
    /// visibilities, Key holds the option's custom caption, and AllValue holds the unsplit text.
    /// </summary>
    public class AuftragInfoItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Tooltip { get; set; }

        public string Value2 { get; set; }
        public System.Windows.Visibility Value2Vis { get; set; }

        public string Value3 { get; set; }
        public System.Windows.Visibility Value3Vis { get; set; }

        public string AllValue { get; set; }

        public string ValueComplete
        {
            // Concatenates the shown pieces directly; null pieces add nothing.
            get { return Value + Value2 + Value3; }
        }
    }
}
