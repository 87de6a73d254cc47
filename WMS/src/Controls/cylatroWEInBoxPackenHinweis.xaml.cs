/*
 * Shows a modal packing hint for a box. The constructor loads the fixed box-full hint and
 * registers the OK button. InitControl fills in the box and quantity texts, colours the button
 * area and plays a sound. The OK handler resets this state before reporting OK.
 */
#region

using System.Windows;
using System.Windows.Media;
using JetBrains.Annotations;
using WMS.Core;

#endregion

namespace WMS.Controls
{
    /// <summary>
    /// Class cylatroWEInBoxPackenHinweis
    /// </summary>
    public partial class cylatroWEInBoxPackenHinweis
    {
        #region Constructor

        public cylatroWEInBoxPackenHinweis()
        {
            InitializeComponent();
            // Loaded once here; InitControl only shows or hides this text, depending on bBoxvoll.
            tbBoxHint.Text = GlobalWMS.Instance.getFehlertext(203000556);
            RegisterButton(btOk, ModalDialogResult.OK, true);
        }

        #region EventHandlers

        /// <summary>
        /// Init control.
        /// </summary>
        /// <param name="cMenge">The menge.</param>
        /// <param name="cBox">The Box.</param>
        public void InitControl([NotNull]string cMenge, [NotNull]string cBox,bool bTeilmenge = false,bool bBoxvoll = false)
        {
            btOk.IsEnabled = true;
            // Orange marks a partial quantity, and green marks a full one.
            gButton.Background = bTeilmenge ? Brushes.Orange : Brushes.Green;
            tbBoxHint.Visibility = bBoxvoll ? Visibility.Visible : Visibility.Collapsed;
            tbBox.Text = string.Format(GlobalWMS.Instance.getFehlertext(203000557), cBox);
            tbMenge.Text = string.Format(GlobalWMS.Instance.getFehlertext(203000558), cMenge);

            InitialFocus = btOk;    // Fokus nach OK auf btOk setzen       
            
            // The sound plays on every InitControl call.
            playErrorSound();
        }

        #endregion

        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            // A disabled button raises no further Click, so OK is reported only once until
            // InitControl enables the button again.
            btOk.IsEnabled = false;
            tbBox.Text = "";
            tbMenge.Text = "";
            gButton.Background = Brushes.Transparent;
            OKClicked();
        }

        #endregion
    }
}
