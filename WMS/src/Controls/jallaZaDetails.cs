/*
 * Shows one article's details in a WPF control: a preview image, a list of labelled data rows and
 * buttons for history, stock overview and printing. Setting Artikel resets the view and starts a
 * BackgroundWorker. The worker's LoadArtikel fills the shared fields oArtikel, oCachedImage and
 * lOptions away from the UI. The completion handler then reads those fields to build the rows and
 * toggle the buttons. Rows keep both a display text, split into up to three segments, and the raw
 * text, which Ctrl+C and the double-click dialog use.
 */
using melveFen.Classes.Rechteverwaltung;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;
using melveFen.Classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Bilder;
using lanvaFen.Image;
using System.Drawing;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;
using System.Windows;
using Microsoft.Win32;
using WMS.Core;
using WMS.Views;
using WMS.Views.Intern;
using talteNorWPF;
namespace WMS.Controls
    {
    /// <summary>
    /// One row of the detail list. Value, Value2 and Value3 hold consecutive segments of the
    /// display text, each later segment with its own visibility, and AllValue holds the unsplit raw
    /// text.
    /// </summary>
    public class ArtikelInfoItem
        {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Value2 { get; set; }
        public Visibility Value2Vis { get; set; }
        public string Value3 { get; set; }
        public Visibility Value3Vis { get; set; }
        public string Tooltip { get; set; }

        public string AllValue { get; set; }

        /// <summary>
        /// Joining null segments in C# gives empty text, so a single-segment row yields just Value.
        /// This is the text Ctrl+C copies.
        /// </summary>
        public string ValueComplete
            {
            get
            {
                return Value + Value2 + Value3;
            }
            }
        }
    /// <summary>
    /// Interaction logic for jallaZaDetails.xaml
    /// </summary>
    public partial class jallaZaDetails : UserControl
        {
        /// <summary>
        /// ArtVisibility is recomputed from this flag on every read.
        /// </summary>
        public bool bArtÜbersicht { get; set; }

        public Visibility ArtVisibility
            {
            get
            {
                if (!bArtÜbersicht)
                    {
                    return Visibility.Collapsed;
                    }
                return Visibility.Visible;
            }
            }

        /// <summary>
        /// The user right is checked on every read, not cached.
        /// </summary>
        public Visibility ArtHistorieVisibility
            {
            get
            {
                if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.cylatroRecht_ARTIKELBEWEGUNGEN))
                    {
                    return Visibility.Collapsed;
                    }
                return Visibility.Visible;
            }
            }

        /// <summary>
        /// Starts as an empty instance rather than null, so the Artikel setter and the image click
        /// handler can read kArtikel and the image key before any load.
        /// </summary>
        protected jallaZa oArtikel = new jallaZa();
        /// <summary>
        /// oCachedImage, lOptions and oArtikel are written by the worker thread and read in the
        /// completion handler; the IsBusy check in the Artikel setter keeps loads from overlapping.
        /// </summary>
        protected byte[] oCachedImage;
        protected cylatroWarenlageroptionenartikelbildList lOptions;
        protected BackgroundWorker oWorker;

        public double MaxImageHeight
            {
            get { return oImage.MaxHeight; }
            set { oImage.MaxHeight = value; }
            }

        /// <summary>
        /// Puts the control into the "no article" state and hides all three buttons until an
        /// article has loaded.
        /// </summary>
        public jallaZaDetails()
            {
            InitializeComponent();
            DataContext = this;
            Reset();

            btBewHist.Visibility = Visibility.Collapsed;
            btBewÜbersicht.Visibility = Visibility.Collapsed;
            btDruck.Visibility = Visibility.Collapsed;

            oWorker = new BackgroundWorker();
            oWorker.RunWorkerCompleted += oWorker_RunWorkerCompleted;
            oWorker.DoWork += oWorker_DoWork;
            }

        /// <summary>
        /// Runs on a worker thread, so LoadArtikel must not touch UI elements. The argument is the
        /// int key passed by the Artikel setter.
        /// </summary>
        private void oWorker_DoWork(object sender, DoWorkEventArgs e)
            {
            LoadArtikel((int) e.Argument);
            }

        /// <summary>
        /// The completed event is raised back on the WPF UI thread that started the worker, so it
        /// is safe to build controls here.
        /// </summary>
        private void oWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
            tbInfo.Visibility = Visibility.Hidden;

            if (oArtikel != null && oArtikel.kArtikel > 0)
                {
                btBewHist.Visibility = Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.cylatroRecht_ARTIKELBEWEGUNGEN)
                    ? Visibility.Visible : Visibility.Collapsed;
                btBewÜbersicht.Visibility = Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.cylatroRecht_BESTAND_ARTIKEL)
                    ? Visibility.Visible : Visibility.Collapsed;
                btDruck.Visibility = Visibility.Visible;

                // The cached preview is null when the article has no image key greater than 0.
                if (oCachedImage != null)
                    {
                    oImage.Source = ToBitmapSource(ImageHelper.CreateFromImageData(oCachedImage));
                    oImage.Visibility = Visibility.Visible;
                    }
                else
                    {
                    tbInfo.Text = "Kein Bild verfügbar";
                    tbInfo.Visibility = Visibility.Visible;
                    }

                #region Daten

                #region Data
                // Each option names an article field (cName) and its label (cCustomName). Options
                // without a label, or whose field value is null or empty, produce no row.
                if (lOptions != null)
                    {
                    foreach (cylatroWarenlageroptionenartikelbild oOption in lOptions)
                        {
                        if (string.IsNullOrEmpty(oOption.cCustomName))
                            {
                            continue;
                            }
                        if (string.IsNullOrEmpty(oArtikel.GetStringOrDefault(oOption.cName, null)))
                            {
                            continue;
                            }

                        string cData = "";

                        switch (oOption.cName)
                            {
                            // DateTime.MinValue is treated as "no date" and shown as " - ".
                            case "dErscheinungsdatum":
                            case "dErstelldatum":
                                if (oArtikel.GetDateTimeOrDefault(oOption.cName) != DateTime.MinValue)
                                    {
                                    cData = oArtikel.GetDateTimeOrDefault(oOption.cName).ToShortDateString();
                                    }
                                else
                                    {
                                    cData = " - ";
                                    }
                                setDataItems(cData, oOption, cData);
                                break;

                            case "cLagerArtikel":
                            case "cTeilbar":
                                // These flags count as true only for the exact string "Y"; any
                                // other value shows "Nein".
                                cData = oArtikel.GetStringOrDefault(oOption.cName, null) == "Y" ? "Ja" : "Nein";
                                setDataItems(cData, oOption, cData);
                                break;

                            case "nCharge":
                            case "nMHD":
                                // Here only the exact string "1" counts as true.
                                cData = oArtikel.GetStringOrDefault(oOption.cName, null) == "1" ? "Ja" : "Nein";
                                setDataItems(cData, oOption, cData);
                                break;

                            // This row is added directly, without setDataItems; AllValue is its
                            // display value.
                            case "cAktiv":
                                var oItems = lvData.Items;
                                ArtikelInfoItem lvi = new ArtikelInfoItem();
                                lvi.Key = oOption.cCustomName;
                                lvi.Value2Vis = Visibility.Collapsed;
                                lvi.Value = oArtikel.GetStringOrDefault(oOption.cName, null) == "Y" ? "Ja" : "Nein";
                                lvi.AllValue = lvi.Value;
                                oItems.Add(lvi);
                            break;

                            default:
                                // Only CRLF pairs become spaces in the display text; the raw text
                                // keeps them, so the double-click dialog can show the line breaks.
                                // A value that is only whitespace yields no row.
                                string cRawData = oArtikel.GetStringOrDefault(oOption.cName, null);
                                if (cRawData != null)
                                {
                                    cData = cRawData.Replace("\r\n", " ").Trim();
                                    if (!string.IsNullOrEmpty(cData))
                                    {
                                        setDataItems(cData, oOption, cRawData);
                                    }
                                }
                                break;
                            }
                        }
                    }
                #endregion

                #endregion
                }
            else
                {
                // Load found nothing: the buttons are hidden and Reset replaces "Wird geladen"
                // with "Kein Artikel ausgewählt".
                btBewHist.Visibility = Visibility.Collapsed;
                btBewÜbersicht.Visibility = Visibility.Collapsed;
                btDruck.Visibility = Visibility.Collapsed;

                Reset();
                }
            }

        /// <summary>
        /// Splits display text into 45-character segments. At length 100, Value gets characters
        /// 0–44, Value2 gets 45–89 and Value3 gets the remaining 10. At length 60, Value gets 45
        /// characters and Value2 gets 15. Length 46 or less stays in one segment. Any exception is
        /// swallowed, so the row is simply left out.
        /// </summary>
        private void setDataItems(string cData, cylatroWarenlageroptionenartikelbild oOption, string cDataRaw)
            {
            try
                {
                if (cData.Length > 90)
                    {
                    lvData.Items.Add(new ArtikelInfoItem
                    {
                        Key = oOption.cCustomName,
                        Value = cData.Substring(0, 45),
                        Value2 = cData.Substring(45, 45),
                        Value2Vis = Visibility.Visible,
                        Value3 = cData.Substring(90, cData.Length - 90),
                        Value3Vis = Visibility.Visible,
                        AllValue = cDataRaw
                    });
                    }
                else if (cData.Length > 46 && cData.Length <= 90)
                    {
                    lvData.Items.Add(new ArtikelInfoItem
                    {
                        Key = oOption.cCustomName,
                        Value = cData.Substring(0, 45),
                        Value2 = cData.Substring(45, cData.Length - 45),
                        Value2Vis = Visibility.Visible,
                        Value3Vis = Visibility.Collapsed,
                        AllValue = cDataRaw
                    });
                    }
                else
                    {
                    lvData.Items.Add(new ArtikelInfoItem
                    {
                        Key = oOption.cCustomName,
                        Value = cData,
                        Value2Vis = Visibility.Collapsed,
                        Value3Vis = Visibility.Collapsed,
                        AllValue = cDataRaw
                    });
                }
                }
            catch { }
            }

        /// <summary>
        /// A key of 0 returns at once and leaves all shared fields as they were. kArtikel greater
        /// than 0 after fillWithDetails means the article was found in the current warehouse. The
        /// preview is fetched only then, and the option list is fetched anew on every successful
        /// load.
        /// </summary>
        private void LoadArtikel(int kArtikel)
            {
            if (kArtikel == 0)
                {
                return;
                }

            oArtikel = new jallaZa();
            oArtikel.fillWithDetails(kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            if (oArtikel.kArtikel > 0)
                {
                oCachedImage = oArtikel.GetInt32OrDefault("kArtikelBild", -1) > 0
                    ? Bild.GetVorschaubild(oArtikel.GetInt32OrDefault("kArtikelBild", -1)) : null;
                lOptions = new cylatroWarenlageroptionenartikelbildList();
                lOptions.fetchAllObjects();
                }
            }

        /// <summary>
        /// Also used between loads, so old rows and the old image never stay visible while the next
        /// article loads.
        /// </summary>
        public void Reset()
            {
            oImage.Visibility = Visibility.Hidden;
            tbInfo.Visibility = Visibility.Visible;
            lvData.Items.Clear();
            oImage.Source = null;
            tbInfo.Text = "Kein Artikel ausgewählt";
            }

        /// <summary>
        /// Write-only. A value is ignored when it equals the loaded key or when a load is still
        /// running, so a key set during a load is dropped rather than queued.
        /// </summary>
        public int Artikel
            {
            set
            {
                if (oArtikel.kArtikel != value && !oWorker.IsBusy)
                    {
                    Reset();
                    tbInfo.Text = "Wird geladen";
                    oWorker.RunWorkerAsync(value);
                    }
            }
            }

        /// <summary>
        /// GetHbitmap creates a GDI handle that WPF copies from. The finally block frees that
        /// handle even when conversion fails, and a Win32Exception yields null instead of a
        /// BitmapSource.
        /// </summary>
        public static BitmapSource ToBitmapSource(Bitmap source)
            {
            BitmapSource bs;
            var ip = source.GetHbitmap();

            try
                {
                bs = Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                                                           BitmapSizeOptions.FromEmptyOptions());
                }
            catch (Win32Exception)
                {
                bs = null;
                }
            finally
                {
                DeleteObject(ip);
                }
            return bs;
            }

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// These buttons are only visible after a successful load, so kArtikel here normally refers
        /// to a found article.
        /// </summary>
        private void btBewHist_Click(object sender, RoutedEventArgs e)
            {
            if (oArtikel == null)
                {
                return;
                }
            ArtikelVerlauf oArt = new ArtikelVerlauf(GlobalWMS.Instance.MainView, oArtikel.kArtikel);
            GlobalWMS.Instance.MainView.ShowOverlay(oArt, true, 1024d, ColorMode.Normal);
            }

        private void btBewÜbersicht_Click(object sender, RoutedEventArgs e)
            {
            if (oArtikel == null)
                {
                return;
                }
            ArtikelUebersicht oArt = new ArtikelUebersicht(GlobalWMS.Instance.MainView, oArtikel.kArtikel);
            GlobalWMS.Instance.MainView.ShowOverlay(oArt, true, 1024d, ColorMode.Normal);
            }

        private void btDruck_Click(object sender, RoutedEventArgs e)
            {
            if (oArtikel == null)
                {
                return;
                }

            // The overlay is shown first and the article is pushed into it afterwards.
            cylatroDruckControl DruckControl = new cylatroDruckControl(GlobalWMS.Instance.MainView);
            // Show current control as overlay
            GlobalWMS.Instance.MainView.ShowOverlay(DruckControl, false, 500d, ColorMode.Normal);
           
            DruckControl.PushInformation(oArtikel, 1);
            }

        /// <summary>
        /// Acts only with exactly one selected row and only with the left Ctrl key. It copies the
        /// joined display segments, in which CRLF is already replaced by spaces.
        /// </summary>
        private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
            {
            if (lvData.SelectedItems.Count != 1)
                {
                return;
                }
            if (e.Key == Key.C && Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                Clipboard.SetText((lvData.SelectedItem as ArtikelInfoItem).ValueComplete);
                }
            }

        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            // Before any load oArtikel is empty, so the key defaults to -1 and nothing opens.
            // Otherwise the image data is loaded again by key, rather than the cached preview
            // being reused, and shown in a dialog.
            int iKPic = oArtikel.GetInt32OrDefault("kArtikelBild", -1);
            if (iKPic > 0)
                {
                ArtikelBildGroß AB = new ArtikelBildGroß(ToBitmapSource(ImageHelper.CreateFromImageData(((IBilddaten)Bild.FindByBildNummerOhneBilddaten(iKPic)).Bilddaten)));
                GlobalWMS.Instance.MainView.ShowDialog(AB, false, 600, true, ColorMode.Normal);
                }
            }

        private void Grid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
            {
            if (lvData.SelectedItems.Count != 1)
                {
                return;
                }
            ArtikelInfoItem oInfoItem = lvData.SelectedItem as ArtikelInfoItem;
            if (oInfoItem != null)
                {
                // AllValue keeps the raw text, so each newline becomes <BR> for the HTML dialog.
                // For the cAktiv row, AllValue is just "Ja" or "Nein".
                string infoText = Regex.Replace(oInfoItem.AllValue, "\\n", "<BR>");
                cylatroHtmlMessageControl DialogControl = new cylatroHtmlMessageControl();
                DialogControl.InitializeControl(infoText, oInfoItem.Key, "OK");
                GlobalWMS.Instance.MainView.ShowDialog(DialogControl, false, 600, false, ColorMode.Normal);
                }
            }
        }
    }
