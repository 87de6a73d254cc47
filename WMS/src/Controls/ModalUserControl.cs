using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using WMS.Core;
using WMS.Views;

namespace WMS.Controls
{
    /**
     * \brief Basisklasse für alle Views, die auf dem ModalController ausgegeben werden sollen
     * */
    public class ModalUserControl : BaseView
    {
        public enum ModalDialogResult { None = 0, OK = 1, Abort = 2, Yes = 3, No = 4, Opt1 = 5 }

        private MessageControlModal oModalControl;

        /** 
         * \brief Löschen klick in Eingabeansicht gedrückt?
         * 
         * Löschen klick in Eingabeansicht gedrückt?
         * */
        public bool CloseClicked = false;

        /// <summary>
        /// Speichert aelteren Input im Dialog
        /// </summary>
        public string UserEingabe { get; set; }

        /// <summary>
        /// Speichert aelteren Input im Dialog
        /// </summary>
        public DateTime UserDateTime { get; set; }

        /// <summary>
        /// Speichert aelteren Input im Dialog
        /// </summary>
        public double UserNumber { get; set; }

        private ModalDialogResult oDialogResult = ModalDialogResult.None;
       
        /// <summary>
        /// Hides BaseView.InitialFocus, so base Loaded handler sees its own property, not this one.
        /// </summary>
        public Control InitialFocus { get; set; }

        private Dictionary<Button, ModalDialogResult> dVerknuepfung = new Dictionary<Button, ModalDialogResult>();

        public ModalUserControl()
        {
            Init();
        }
        public ModalUserControl(MainView oMain)
            : base(oMain)
        {
            Init();
        }
        private void Init()
        {
            Loaded += ModalUserControl_Loaded;
        }

        void ModalUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (InitialFocus != null)
            {
                InitialFocus.Focusable = true;
                InitialFocus.Focus();
            }
        }

        public event cylatroClosedEventHandler cylatroClosed;
        protected void OnClosed(cylatroClosed e)
        {
            if (cylatroClosed != null)
                cylatroClosed(e);
        }

        /// <summary>
        /// Enthaelt den Rueckgabewert des Dialogs
        /// </summary>
        public ModalDialogResult DialogResult
        {
            get
            {
                return oDialogResult;
            }
            set
            {
                oDialogResult = value;
            }
        }

        /// <summary>
        /// Fügt einen Button hinzu und registriert ihn
        /// </summary>
        /// <param name="oButton"></param>
        /// <param name="oResult"></param>
        /// <param name="CloseButton"></param>
        internal void RegisterButton(Button oButton, ModalDialogResult oResult, bool CloseButton = false)
        {
            // Registering the same button again replaces its result, but the Click handler is
            // attached again each time, so one click runs oButton_Click once per registration.
            if (!dVerknuepfung.ContainsKey(oButton))
            {
                dVerknuepfung.Add(oButton, oResult);
            } else {
                dVerknuepfung[oButton] = oResult;
            }
            // Tag carries whether the button closes the dialog; oButton_Click reads it back as a
            // bool.
            oButton.Tag = CloseButton;
            oButton.Click += oButton_Click;
        }

        /// <summary>
        /// Klick wird behandelt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void oButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is System.Windows.Controls.Button)
            {
                var oButton = (System.Windows.Controls.Button)sender;
                if (dVerknuepfung.ContainsKey(oButton))
                {
                    DialogResult = dVerknuepfung[oButton];
                }
                // Only buttons tagged true raise cylatroClosed and close; others just set
                // DialogResult.
                if (oButton.Tag != null && oButton.Tag is bool && (bool)oButton.Tag)
                {
                    OnClosed(new cylatroClosed(this, UserEingabe, UserDateTime, UserNumber));
                    Close();
                }
            }
        }

        /// <summary>
        /// Wird aufgerufen, wenn auf OK geklickt wird
        /// </summary>
        protected void OKClicked()
        {
            // Clicks every button registered as OK or Yes; stops after the first one that
            // closes the dialog.
            foreach (KeyValuePair<Button, ModalDialogResult> oPaar in dVerknuepfung)
            {
                if (oPaar.Value == ModalDialogResult.OK || oPaar.Value == ModalDialogResult.Yes)
                {
                    oButton_Click(oPaar.Key, null);
                    if (oPaar.Key.Tag is bool && (bool)oPaar.Key.Tag)
                        break;
                }
            }
        }


        /** 
         * \brief Schließt den Modal-Dialog
         * 
         * Schließt den Modal-Dialog
         * */
        protected void Close()
        {
            this.CloseClicked = true;
            // Requires RegisterController to have run first, since oModalControl is only set
            // there.
            oModalControl.CloseDialog();
        }

        /// <summary>
        /// Verknuepft diesen UserControl mit dem ModalController
        /// </summary>
        internal void RegisterController(MessageControlModal  oController)
        {
            oModalControl = oController;
            this.SetMain(oController.MainView);
        }
      
    }
}

/**
 * \brief Die UserControls für die Messagecontrols, wie die Modals oder die Meldungen am unteren Rand
 * 
 * Die MessageControls
 * */
namespace WMS.Controls
{
    /// <summary>
    /// Interaktionslogik für ArtikelBildGroß.xaml
    /// </summary>
    public partial class ArtikelBildGroß : ModalUserControl
    {
        public ArtikelBildGroß(BitmapSource ArtikelBild)
        {
            InitializeComponent();

            oImage.Source = ArtikelBild;
        }


        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any left click on the picture closes the dialog.
            this.Close();
        }
    }
}
