using ColorHelper;

using WMS.Controls;
using WMS.Core;

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using prireTec.classes.solsaTec;

/**
 * \brief Basisklasse für alle weiteren Ansichten WMSs.
 * */
namespace WMS.Views
{
    /**
     * \brief Diese Klasse fungiert als Basisklasse für die uebrigen WMS Ansichten.
     * Sie stellt einen generischen Konstruktor bereit, der Hauptview und Datenbankverbindung per Referenz uebergibt.
     * */
    public class BaseView : UserControl
    {

        protected MainView fr;

        /// <summary>Der MainView, in dem die Ansicht liegt.</summary>
        public MainView MainView => fr;

        /// <summary>
        /// Setzt den aktuell global eingestellten Style für das WMS.
        /// </summary>
        protected static string cCurrentStyle;

        /// <summary>
        /// Der aktuell geladene Theme-Typ.
        /// </summary>
        private static string cCurrentType;

        public Control InitialFocus { get; set; }

        /// <summary>
        /// OverlayModalController
        /// </summary>
        private MessageControlModal oModalController;

        public bool IsOverlayVisible
        {
            get
            {
                return fr.oOverlayWrapper.Children.Count > 0;
            }
        }


        /** 
         * \brief Konstruktor
         * 
         * Konstruktor der Klasse BaseView
         * */
        public BaseView(MainView oMain)
        {
            // The main view is stored before the modal controller and load handlers are set up.
            SetMain(oMain);
            oModalController = new MessageControlModal(oMain);
            Init();
        }

        public BaseView()
        {
            Init();
        }

        public void Init()
        {
            this.Loaded += BaseView_Loaded;
            this.Unloaded += BaseView_Unloaded;
        }

        void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // InitialFocus is made focusable first, as Focus has no effect on a non-focusable
            // control.
            if (InitialFocus != null)
            {
                InitialFocus.Focusable = true;
                InitialFocus.Focus();
            }
        }

        void BaseView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unregister runs before Cleanup, so an override of Cleanup sees timers already
            // stopped.
            Unregister();
            Cleanup();
        }

        protected virtual void Cleanup()
        {

        }

        /// <summary>
        /// Gibt Ereignisse für diese View frei.
        /// </summary>
        protected void Unregister()
        {
            // Reflects over the concrete subclass fields, so timers and workers declared in
            // derived views are stopped when the view unloads.
            foreach (var oField in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                if (oField.FieldType == typeof(DispatcherTimer))
                {
                    var oTimer = (DispatcherTimer)oField.GetValue(this);
                    if (oTimer != null)
                    {
                        oTimer.Stop();
                        oTimer.IsEnabled = false;
                    }
                }
                else if (oField.FieldType == typeof(BackgroundWorker))
                {
                    var oTimer = (BackgroundWorker)oField.GetValue(this);
                    if (oTimer != null)
                    {
                        // A worker that does not support cancellation is neither cancelled nor
                        // disposed here.
                        if (oTimer.WorkerSupportsCancellation)
                        {
                            if (oTimer.IsBusy)
                            {
                                oTimer.CancelAsync();
                            }
                            oTimer.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setzt den Fokus auf ein Control
        /// </summary>
        /// <param name="oControl"></param>
        public void SetFocus(Control oControl)
        {
            if (oControl != null)
            {
                oControl.Focusable = true;
                oControl.Focus();
            }
        }


        /** 
         * \brief Speichert den Hauptview
         * 
         * Speichert den Hauptview
         * */
        public void SetMain(MainView oMain)
        {
            this.fr = oMain;
        }

        /// <summary>
        /// Setzt den Style für die Anwendung
        /// </summary>
        /// <param name="cStyle"></param>
        /// <param name="cType"></param>
        public static void SetStyle(string cStyle, string cType = "Touch")
        {
            // Returns early when the requested colour set and theme type are already active, so
            // no dictionaries are swapped.
            if (!string.IsNullOrEmpty(cCurrentStyle) && cCurrentStyle == cStyle && cCurrentType == cType)
            {
                return;
            }
            cCurrentStyle = cStyle;
            cCurrentType = cType;

            var DictionaryColor = new ResourceDictionary();
            var DictionaryThemetype = new ResourceDictionary();

            // A missing theme file or fewer than two merged dictionaries is swallowed, and the
            // stored style is cleared, so a later call with the same name tries again.
            try
            {
                DictionaryColor.Source = new Uri(string.Format("Theme/ColorSets/{0}.xaml", cStyle), UriKind.Relative);
                DictionaryThemetype.Source = new Uri(string.Format("Theme/Type/{0}.xaml", cType), UriKind.Relative);

                // Assumes the first two merged dictionaries are colour set and theme type; both
                // are removed at index 0 and the new ones reinserted at 0 and 1 to keep that
                // order.
                App.Current.Resources.MergedDictionaries.RemoveAt(0);
                App.Current.Resources.MergedDictionaries.RemoveAt(0);

                App.Current.Resources.MergedDictionaries.Insert(0, DictionaryColor);
                App.Current.Resources.MergedDictionaries.Insert(1, DictionaryThemetype);
            }
            catch (Exception)
            {
                cCurrentStyle = null;
                cCurrentType = null;
            }
        }

        /// <summary>
        /// Blendet die Statusmeldung ein
        /// </summary>
        /// <param name="cMessage"></param>
        /// <param name="eType"></param>
        public void ShowMessage(string cMessage, WMS.Controls.MessageType eType, bool IsScanFehlerMeldung = false)
        {
            fr.oMessage.Visible = true;
            fr.oMessage.Message = cMessage;
            fr.oMessage.MessageType = eType;

            // Sounds play only when IsScanFehlerMeldung is true; other messages are shown
            // silently.
            if (eType != WMS.Controls.MessageType.Success)
            {
                //Wenn Fehlermeldung vom Scannen kommt, sollte der FehlerTon abgespielt werden
                if (IsScanFehlerMeldung == true){
                    playErrorSound();
                }
            }

            if (eType == WMS.Controls.MessageType.Success)
            {
                //Wenn Erfolgmeldung vom Scannen kommt, sollte der ErfolgTon abgespielt werden
                if (IsScanFehlerMeldung == true)
                {
                   playSuccessSound();
                }
            }
        }

        /// <summary>
        /// Der Fehlerton sollte abgespielt werden wenn am Scanner ein Fehler auftritt
        /// </summary>
        /// <returns></returns>
        public void playErrorSound()
        {
            if (!String.IsNullOrEmpty(GlobalWMS.Instance.ArbeitsplatzInfos.cFehlerTon))
            {
                var myplayer = new System.Media.SoundPlayer();
                myplayer.Stream = GlobalWMS.Instance.getFehlerTon(GlobalWMS.Instance.ArbeitsplatzInfos.cFehlerTon);
                myplayer.Play();
            }
        }

        /// <summary>
        /// ErfolgSound sollte abgespielt werden wenn der Scvan am Scanner Erfolgreich ausgeführt wurde
        /// </summary>
        /// <returns></returns>
        public void playSuccessSound()
        {
            if (!String.IsNullOrEmpty(GlobalWMS.Instance.ArbeitsplatzInfos.cErfolgTon))
            {
                var myplayer = new System.Media.SoundPlayer();
                // Uses the same lookup as the error sound, passing the success sound name.
                myplayer.Stream = GlobalWMS.Instance.getFehlerTon(GlobalWMS.Instance.ArbeitsplatzInfos.cErfolgTon);
                myplayer.Play();
            }
        }

        /// <summary>
        /// Zeigt einen Dialog
        /// </summary>
        /// <param name="oControl"></param>
        /// <param name="bAutowidth"></param>
        /// <param name="nSize"></param>
        /// <param name="bCloseable"></param>
        /// <param name="eColorMode"></param>
        /// <returns></returns>
        public WMS.Controls.ModalUserControl.ModalDialogResult ShowDialog(WMS.Controls.ModalUserControl oControl, bool bAutowidth = true, int nSize = 600, bool bCloseable = true, ColorMode eColorMode = ColorMode.Normal)
        {
            // Locks the content while the dialog is open; the unlock and the returned result
            // follow only after oModalController.ShowDialog returns.
            fr.LockContentPresenter(true);
            // A fresh controller per dialog, so the view also works when created without a
            // MainView in the constructor.
            oModalController = new MessageControlModal(fr);
            oModalController.ShowDialog(oControl, bAutowidth, nSize, bCloseable, eColorMode);
            fr.LockContentPresenter(false);
            return oControl.DialogResult;
        }

        /// <summary>
        /// Blendet die Statusmeldung aus
        /// </summary>
        public void HideMessage()
        {
            fr.oMessage.Visible = false;
        }

        /// <summary>
        /// Zeigt ein Overlay
        /// </summary>
        /// <param name="oContent"></param>
        /// <param name="bAutoWidth"></param>
        /// <param name="dMaxHeight"></param>
        public void ShowOverlay(object oContent, bool bAutoWidth=true, double dMaxHeight=1024, ColorMode eColorMode = ColorMode.Normal)
        {
            var oBackGroundColor = Colors.White;
            var oBorderColor = Colors.Black;
            var dOpacity = 0.20;
            var dRadius = 2;

            Thickness oOuterMargin = new Thickness(40);
            Thickness oInnerMargin = new Thickness(20);
            Thickness oBorderMargin = new Thickness(10);
            // Border widths added to the content width when bAutoWidth is false; ColorMode.None
            // sets it to 0 together with all margins.
            int nBorderWidth = 2 * 32;

            switch (eColorMode)
            {
                case ColorMode.Black:
                    oBackGroundColor = Colors.Black;
                    oBorderColor = Colors.Red;
                    dOpacity = 1;
                    dRadius = 0;
                    break;
                case ColorMode.None:
                    oBackGroundColor = Colors.White;
                    oBorderColor = Colors.White;
                    dOpacity = 1;
                    dRadius = 0;
                    oOuterMargin = new Thickness(0);
                    oBorderMargin = new Thickness(0);
                    oInnerMargin = new Thickness(0);
                    nBorderWidth = 0;
                    break;
            }

            // Semi-transparent white canvas behind the overlay grid, dimming whatever lies below.
            var oBackground = new Canvas() { Background = new SolidColorBrush(Colors.White), Opacity = 0.85 };

            var oBorder = new Border()
            {
                Opacity =  dOpacity,
                CornerRadius = new CornerRadius(dRadius),
                BorderThickness = oBorderMargin,
                BorderBrush = new SolidColorBrush(oBorderColor)
            };

            var oOverlayGrid = new Grid()
            {
                MaxHeight = dMaxHeight,
                Margin = oOuterMargin,
                Background = new SolidColorBrush(oBackGroundColor),
                Children =
                {                    
                    oBorder,
                    new ContentPresenter()
                    {
                        Content = oContent,
                        Margin = oInnerMargin
                    }
                }
            };

            if (!bAutoWidth)
            {
                // Requires oContent to be a Control with an explicit Width when bAutoWidth is
                // false.
                var oControl = oContent as Control;
                oOverlayGrid.Width = oControl.Width + nBorderWidth;// +32 Pixel für die Border
            }

            var oParent = new Grid();
            oParent.Children.Add(oBackground);
            oParent.Children.Add(oOverlayGrid);

            // Overlays stack; each call adds a wrapper grid on top, removed again by HideOverlay.
            fr.oOverlayWrapper.Children.Add(oParent);
            fr.oOverlayWrapper.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Liefert den Controller der obersten Overlay Ansicht zurück
        /// </summary>
        /// <returns></returns>
        public object TopOverlay()
        {
            if (!IsOverlayVisible)
            {
                return null;
            }
            // Depends on the layout built in ShowOverlay: wrapper child 1 is the overlay grid, and
            // its child 1 is the ContentPresenter.
            var oParent = (Grid)fr.oOverlayWrapper.Children[fr.oOverlayWrapper.Children.Count - 1];
            var oOverlayGrid = (Grid)oParent.Children[1];
            var oContentPresenter = (ContentPresenter)oOverlayGrid.Children[1];

            return oContentPresenter.Content;
        }

        /// <summary>
        /// Liefert den eigentlichen Inhalt der Top-Level Zeile zurück
        /// Also entweder das Overlay oder den Content
        /// </summary>
        /// <returns></returns>
        public object CurrentView()
        {
            object oCurrentView = fr.CurrentContent;
            // Asks the main view, not this view, for overlay state, so the topmost overlay content
            // wins over the main content.
            if (fr.IsOverlayVisible)
            {
                oCurrentView = fr.TopOverlay();
            }
            return oCurrentView;
        }

        /// <summary>
        /// Schaltet die Navigation ein und aus
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableNavigation(bool bEnable = true)
        {
            fr.oNaviPresenter.IsEnabled = bEnable;
            fr.oBottomNaviPresenter.IsEnabled = bEnable;
        }

        /// <summary>
        /// Blendet das Overlay aus
        /// </summary>
        public void HideOverlay(bool bAll=false)
        {
            if (bAll)
            {
                // bAll clears every stacked overlay; otherwise only the topmost is removed, and an
                // empty stack is a no-op.
                fr.oOverlayWrapper.Children.Clear();
            }
            else if (fr.oOverlayWrapper.Children.Count > 0)
            {
                fr.oOverlayWrapper.Children.RemoveAt(fr.oOverlayWrapper.Children.Count - 1);
            }
            // The wrapper collapses only once no overlay remains.
            if (fr.oOverlayWrapper.Children.Count == 0)
            {
                fr.oOverlayWrapper.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hängt einen Eintrag an die History des aktuellen Bereichs
        /// </summary>
        /// <param name="cHistory"></param>
        public void PushHistory(string cHistory, zenreNoBase.Typ eTyp = zenreNoBase.Typ.Hinweis, bool bWritelog = false)
        {
            GlobalWMS.Instance.PushHistoryInfo(GlobalWMS.Instance.CurrentView, DateTime.Now, cHistory, GlobalWMS.Instance.AngemeldeterBenutzer.cName, eTyp, bWritelog);
        }

        /// <summary>
        /// Hängt einen Eintrag an die History des aktuellen Bereichs
        /// </summary>
        /// <param name="cHistory"></param>
        public void PushHistory(string cHistory, DateTime dtHistory, zenreNoBase.Typ eTyp = zenreNoBase.Typ.Hinweis, bool bWritelog = false)
        {
            GlobalWMS.Instance.PushHistoryInfo(GlobalWMS.Instance.CurrentView, dtHistory, cHistory, GlobalWMS.Instance.AngemeldeterBenutzer.cName, eTyp, bWritelog);
        }

        /// <summary>
        /// Eintrag für diese Ansicht vorbereiten
        /// </summary>
        public void PushHistory(string cHistory, DateTime dtHistory, string cBenutzer, bool bWritelog = false)
        {
            // A null, empty or whitespace-only user name falls back to the logged-in user.
            string cUserName = cBenutzer ?? GlobalWMS.Instance.AngemeldeterBenutzer.cName;
            if (string.IsNullOrWhiteSpace(cBenutzer))
            {
                cUserName = GlobalWMS.Instance.AngemeldeterBenutzer.cName;
            }
            GlobalWMS.Instance.PushHistoryInfo(GlobalWMS.Instance.CurrentView, dtHistory, cHistory, cUserName, zenreNoBase.Typ.Hinweis, bWritelog);
        }

        /// <summary>
        /// Löscht die Protokolleinträge für diese Ansicht
        /// </summary>
        public void ClearHistory()
        {
            GlobalWMS.Instance.ClearHistory(GlobalWMS.Instance.CurrentView);
        }

        /// <summary>
        /// Expandiert eines der Hauptmenüs
        /// </summary>
        /// <param name="nMenu">Den index des Hauptmenüs (0-based) welches man expandieren will (-1 für Alle collapsen) </param>
        public void ExpandMenu(int nMenu)
        {
            // Assumes the navigation presenter holds a cylatroNavigation; -1 collapses all menus.
            var oNavigation = fr.oNaviPresenter.Content as cylatroNavigation;
            oNavigation.ExpandMenu(nMenu);
        }

        /// <summary>
        /// Zeigt eine Subview im zweiten Navigationsmenü an
        /// </summary>
        /// <param name="nMenu">Den index der Subview welches man anzeigen will (-1 für Alle verstecken) </param>
        public void ShowSubView(int nMenu)
        {
            var oNavigation = fr.oNaviPresenter.Content as cylatroNavigation;
            oNavigation.ShowSubView(nMenu);
        }

    }
}
