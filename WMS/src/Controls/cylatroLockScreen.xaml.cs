/*
 * Implements a lock screen with two modes, unlocked and locked, and the same lock button acts
 * differently in each. While unlocked, a PIN typed on the numpad becomes the password when the
 * lock button is pressed; the box is then masked, the global lock flag is set and the session is
 * logged off. While locked, the button compares the typed value with the stored password. On a
 * match it runs the licence check, keeps the session alive, clears the lock flag and closes.
 * initTitle and initButtons must run again after every mode change so that the texts and border
 * colour match eModus.
 */
namespace WMS.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using WMS.Core;

    using privaNix;
    using prireTec;
    using prireTec.classes.solsaTec;
    using cyteVo;

    using Benutzer = prireTec.Benutzer;

    /// <summary>
    ///     Interaktionslogik für cylatroLockScreen.xaml
    /// </summary>
    public partial class cylatroLockScreen : ModalUserControl
    {
        private enum Modus
        {
            Entsperrt,
            Gesperrt
        }

        /// <summary>
        /// Starts as Entsperrt in the constructor, and only btSperren_MouseDown changes it; every
        /// other handler reads it to pick its behaviour.
        /// </summary>
        private Modus eModus;

        //Einlogpasswort des Benutzers, während des Sperrens muss dieses von den * getrennt abgelegt werden
        private string cPassword;

        public cylatroLockScreen()
        {
            this.InitializeComponent();
            this.cylatroNumPad.Key += this.cylatroNumpad_Key;
            this.cylatroNumPad.Close += this.cylatroNumpad_Close;
            this.cylatroNumPad.Clear += this.cylatroNumpad_Clear;
            // The lock button is the only way to confirm an entry.
            this.cylatroNumPad.hideOkButton();
            this.eModus = Modus.Entsperrt;
            this.brdMain.BorderBrush = Brushes.Green;

            this.initTitle();
            this.initButtons();
        }

        private void initTitle()
        {
            switch (this.eModus)
            {
                case Modus.Entsperrt:
                    this.lblUeberschrift.Text = (WMS.Core.GlobalWMS.Instance.getFehlertext(203000449));
                    this.brdMain.BorderBrush = Brushes.Green;
                    break;

                default:
                    this.lblUeberschrift.Text = (WMS.Core.GlobalWMS.Instance.getFehlertext(203000450));
                    this.brdMain.BorderBrush = Brushes.Red;
                    break;
            }
        }

        private void initButtons()
        {
            switch (this.eModus)
            {
                case Modus.Entsperrt:
                    this.btBack.Text = (WMS.Core.GlobalWMS.Instance.getFehlertext(203000451));
                    this.btSperren.Text = (WMS.Core.GlobalWMS.Instance.getFehlertext(203000452));
                    break;

                default:
                    this.btBack.Text = (WMS.Core.GlobalWMS.Instance.getFehlertext(203000453));
                    this.btSperren.Text = (WMS.Core.GlobalWMS.Instance.getFehlertext(203000454));
                    break;
            }
        }

        #region numpad

        private void cylatroNumpad_Key(object sender, NumpadEventArgs e)
        {
            // A decimal separator is rejected outright, so the box only ever gets digits from the
            // numpad.
            if (e.Key == @",") return;

            // After locking, the box shows asterisks or an error text. The first key press clears
            // them so the entered PIN is not appended to the mask or the text.
            double dblCurrent;
            // An empty box also fails the parse, so it may be cleared here, which changes nothing.
            if (this.eModus == Modus.Gesperrt && (this.tbPass.Text.Contains("*") || !double.TryParse(this.tbPass.Text, out dblCurrent)))
            {
                this.tbPass.Text = "";
            }

            string newText = this.tbPass.Text;

            // The candidate text is kept only if it still parses as a number. For example, "12"
            // plus key "3" gives "123", which is kept; a key that would make the text unparsable
            // is dropped and the box stays "12".
            newText += e.Key;
            double dblValue;
            if (double.TryParse(newText, out dblValue))
            {
                this.tbPass.Text = newText;
            }
        }

        private void cylatroNumpad_Clear(object sender, RoutedEventArgs e)
        {
            this.tbPass.Text = String.Empty;
        }

        private void cylatroNumpad_Close(object sender, RoutedEventArgs e)
        {
            this.cylatroNumPad.Visibility = Visibility.Hidden;
        }

        #endregion

        /// <summary>
        /// An empty entry is accepted as the password. The mask is then also empty, so pressing the
        /// button again with an empty box unlocks.
        /// </summary>
        private void btSperren_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (this.eModus)
            {
                case Modus.Entsperrt:
                    this.eModus = Modus.Gesperrt;
                    // The password must be saved before the next line overwrites the box; the mask
                    // has the PIN's length, so "1234" becomes "****".
                    this.cPassword = this.tbPass.Text;
                    this.tbPass.Text = new string('*', this.tbPass.Text.Length);

                    // Runs only after the mask is in place, so the box never shows the real PIN
                    // while locked.
                    this.lockOff();
                    break;
                default:
                    // Compared as text, not as a number, so "0123" does not match "123".
                    string cPasswordText = this.tbPass.Text;
                    //das Password des angemeldeten benutzers
                    if (cPasswordText != this.cPassword)
                    {
                        // A wrong PIN replaces the box with an error text and returns before the
                        // refresh below; the mode stays Gesperrt, and the next key press clears
                        // the text because it does not parse.
                        this.tbPass.Text =
                            (WMS.Core.GlobalWMS.Instance.getFehlertext(203000448));
                        return;
                    }

                    //das Password ist korrekt
                    this.tbPass.Text = "";

                    // If the licence check fails, the mode stays Gesperrt with an empty box, so
                    // the user can try again.
                    if (this.checkLizenceAndLogOn())
                    {
                        this.eModus = Modus.Entsperrt;
                        this.Close();
                    }
                    break;
            }
            // Refreshes title, border colour and button texts for the mode that is now set.
            this.initTitle();
            this.initButtons();
            this.SetFocus(this);
        }


        /// <summary>
        /// While unlocked this only closes the screen; while locked the only ways out are the right
        /// PIN or shutting down the whole application.
        /// </summary>
        private void btBack_MouseDown(object sender, RoutedEventArgs e)
        {
            switch (this.eModus)
            {
                case Modus.Entsperrt:
                    this.Close();
                    break;
                default:
                    Application.Current.Shutdown();
                    break;
            }
        }

        /// <summary>
        /// The licence check runs only when the active application is WMS; any other application
        /// goes straight to keepAlive. A licence count of zero or less shows a message and returns
        /// false.
        /// </summary>
        private bool checkLizenceAndLogOn()
        {
            if (GlobalWMS.Instance.AktivApplication == Applikation.WMS)
            {
                int nAnzahlLizenzen = GlobalWMS.Instance.checkLicenceAnzahl(melveFen.Classes.License.Config.Applications.WMS);
                if (nAnzahlLizenzen > 0)
                {
                    //Check jetzt noch nach anzahl
                    if (!CheckAnzahlLizenzenWMS(nAnzahlLizenzen))
                    {
                        return false;
                    }
                }
                else
                {
                    cylatroMessageBox.Show("", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            // Gets the same application and GUID that lockOff passed to logOff, plus the warehouse
            // and the logged-in user key.
            Benutzer.keepAlive(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.AktivApplication, DB.kAngemeldeterBenutzer, GlobalWMS.Instance.GUID, true);
            //Alle Vars wieder auf den alten Wert setzen
            GlobalWMS.Instance.isLocked = false;
            return true;
        }

        /// <summary>
        /// The user's own sessions are logged off before counting, so they do not use up a licence.
        /// With 5 licences, 5 or more active users bring up the dialog, and its bEinloggenErlaubt
        /// decides; with 4 active users the method returns true without a dialog.
        /// </summary>
        private static bool CheckAnzahlLizenzenWMS(int nAnzahlLizenzen)
        {
            //Alle nicht aktiven Session vom selben Benutzer ausloggen
            Benutzer.logOffAllFromThisBenutzer(Applikation.WMS);

            cylatroBenutzeraktivList lBenutzerAktivList = new cylatroBenutzeraktivList();
            lBenutzerAktivList.fillWithAllBenutzerAktiv(Applikation.WMS);
            //ist die anzahl der Aktiven Benutzer == der Lizenzierten
            if (nAnzahlLizenzen <= lBenutzerAktivList.Count)
            {
                //Warnung ausgeben, dass ein neuer Login nur möglich ist nachdem sich ein Benutzer ausgeloggt hat
                cylatroAktivBenutzer wAktivBenutzer = new cylatroAktivBenutzer(lBenutzerAktivList, cylatroMandant.AktuellerMandant.kMandant, nAnzahlLizenzen, Applikation.WMS);
                wAktivBenutzer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                wAktivBenutzer.ShowDialog();
                if (!wAktivBenutzer.bEinloggenErlaubt)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Works like CheckAnzahlLizenzenWMS for Packtisch users, but without logging off the
        /// user's other sessions first.
        /// </summary>
        private static bool CheckAnzahlLizenzenPacktisch(int nAnzahlLizenzen)
        {
            cylatroBenutzeraktivList lBenutzerAktivList = new cylatroBenutzeraktivList();
            lBenutzerAktivList.fillWithAllBenutzerAktiv(Applikation.Packtisch);
            //ist die anzahl der Aktiven Benutzer == der Lizenzierten
            if (nAnzahlLizenzen <= lBenutzerAktivList.Count)
            {
                //Warnung ausgeben, dass ein neuer Login nur möglich ist nachdem sich ein Benutzer ausgeloggt hat
                cylatroAktivBenutzer wAktivBenutzer = new cylatroAktivBenutzer(lBenutzerAktivList, cylatroMandant.AktuellerMandant.kMandant, nAnzahlLizenzen, Applikation.Packtisch);
                wAktivBenutzer.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                wAktivBenutzer.ShowDialog();
                if (!wAktivBenutzer.bEinloggenErlaubt)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Sets the global flag and then logs off the session identified by the active application
        /// and GUID.
        /// </summary>
        private void lockOff()
        {
            GlobalWMS.Instance.isLocked = true;
            Benutzer.logOff(GlobalWMS.Instance.AktivApplication, GlobalWMS.Instance.GUID);
        }
    }
}
