/*
 * A modal pop-up that shows a title, a message, OK and back buttons and an input field.
 * initControl fills in the captions, switches the field to numeric numpad entry, optionally plays
 * an error sound and links each button to its dialog result. Pressing Tab or Return with text in
 * the field stores the parsed number in fDoubleValue and closes the dialog as OK.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using prireTec;

namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for cylatroPopUpMitEingabe.xaml
    /// </summary>
    public partial class cylatroPopUpMitEingabe : ModalUserControl
    {
        public enum ControlMode
        {
            PopUpMitMengenFeld
        }

        public double fDoubleValue
        {
            get; set;
        }

        private cylatroObjectList<cylatroObject> oObjektListe;

        private ControlMode eMode;

        /// <summary>
        /// Null button captions fall back to "Ok" and "Zurück"; the title and text default to
        /// empty.
        /// </summary>
        public void initControl(ControlMode oMode,  string cTitle=""  ,  string cText=""  , string cButtonOK=null, string cButtonAbort=null, bool bPlaySound = true )
        {
            btOk.Content = cButtonOK ?? "Ok";
            btZurück.Content = cButtonAbort ?? "Zurück";
            tbTitle.Text = cTitle;
           
            tbInhalt.Text = cText;
            eMode = oMode;
            switch (oMode)
            {
                case ControlMode.PopUpMitMengenFeld:
                    {
                        tbEingabe.IsNumeric = true;
                        tbEingabe.Numpad = true;
                        tbEingabe.KeyboardPosition = KeyboardPosition.Bottom;
                        break;
                    }
            }
            if (bPlaySound)
            {
                playErrorSound();
            }
           RegisterButton(btZurück, ModalDialogResult.Abort, true);
           RegisterButton(btOk, ModalDialogResult.OK, true);
        }

        private void btZurück_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Puts keyboard focus in the input field on load, so the user can type at once.
        /// </summary>
        private void OnControlLoaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(tbEingabe);
            tbEingabe.Focus();
            Keyboard.Focus(tbEingabe);
            tbEingabe.Focus();
        }

        private void TbEingabe_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                // Empty or whitespace-only input is ignored and the dialog stays open.
                if (tbEingabe.Text.Trim().Length > 0)
                {
                    fDoubleValue = double.Parse(tbEingabe.Text);
                    OKClicked();
                }
            }
        }
    }
}
