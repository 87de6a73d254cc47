/*
 * Checks input and starts shipping for a shipping screen. It can lock the quantity, shipping-type
 * and weight fields. Filter text is stored before a follow-up call. Weight and shipping type are
 * validated, with a warning and either a field marker or focus on failure. Incoming-goods lists
 * are filled in two modes. Before shipping starts, PruefeVersandlock asks the user to confirm when
 * a lock carries a user ID, and shows a lock without one instead of shipping.
 */
namespace WMS.Views.WA
{
    #region

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;

    using prireTec;
    using prireTec.classes.AmbGewicht;
    using prireTec.classes.solsaTec;

    using WMS.Controls;
    using WMS.Core.Enums;
    using WMS.Core.Hilfsklassen;
    using WMS.Properties;

    #endregion

    /// <summary>
    ///     Interaction logic for EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        #region Methods
        /// <summary>
        /// Passing true disables all three entry fields; false enables them again.
        /// </summary>
        private void SetEingabenGesperrt(bool e)
        {
            this.tbMenge.IsEnabled = !e;
            this.cbVersandart.IsEnabled = !e;
            this.tbGewicht.IsEnabled = !e;
        }

        public void Reload()
        {
            this.Yw7KiaSa2T();
        }

        private void _fcFilter_PropertyChanged(object sender, FilterChangedEventArgs e)
        {
            // The search text is stored first, so the next call can read it from the field.
            this.d2KKeZVZbl = e.Search;
            this.Dd1KKMDeB2();
        }

        private bool PruefeEingabe()
        {
            ComboBoxItem versandart = this.cbVersandart.SelectedItem as ComboBoxItem;

            // An empty weight field skips the weight check entirely.
            if (tbGewicht.Text != String.Empty)
            {
                double gewicht;

                // The return value is ignored, so the check below relies only on the out value.
                cylatroLocalizer.TryParseDouble(this.tbGewicht.Text, out gewicht);
                // The weight marker is set before the check, so it stays set even for a valid
                // weight.
                this.WyI4hn3Cp8 = ziDs2BY8PIQHmSMwyL.Gewicht;

                // Zero and negative weights, such as 0 or -2, are rejected with a warning.
                if (gewicht <= 0)
                {
                    this.ShowMessage(
                        Resources.wms45,
                        MessageType.Warning,
                        false);
                    return false;
                }
            }

            // No selection, or an ID without "_EWG_", passes; a shipping type containing it is
            // always refused.
            if (versandart == null || !versandart.ComboBoxItemID.Contains("_EWG_"))
            {
                return true;
            }

            this.ShowMessage(
                Resources.wms44,
                MessageType.Warning,
                false);

            // With the shipping text box hidden, the shipping-type field is marked; with it
            // visible, focus moves there instead, and both paths return false.
            if (!this.vShowtbVersand.Equals(Visibility.Visible))
            {
                this.WyI4hn3Cp8 = ziDs2BY8PIQHmSMwyL.Versandart;
                return false;
            }

            this.tbVersand.Focus();
            return false;
        }

        /// <summary>
        /// Identical to LadeEingangOhneVersand except for the mode passed to Fill.
        /// </summary>
        private cylatroWarenlagereingangList LadeEingangMitVersand(int suchtext, int packstueck)
        {
            cylatroWarenlagereingangList wh_eingangwaren = new cylatroWarenlagereingangList();
            wh_eingangwaren.Fill(suchtext, packstueck, ((int)ModusWarenlagerAusgang.VersandMit));
            return wh_eingangwaren;
        }

        private cylatroWarenlagereingangList LadeEingangOhneVersand(int suchtext, int packstueck)
        {
            cylatroWarenlagereingangList wh_eingangwaren = new cylatroWarenlagereingangList();
            wh_eingangwaren.Fill(suchtext, packstueck, ((int)ModusWarenlagerAusgang.VersandOhne));
            return wh_eingangwaren;
        }

        private void PruefeVersandlock(int packstueck, long suchtext)
        {
            cylatroWmsversandlock wmsversandlock = new cylatroWmsversandlock();
            wmsversandlock.Check(suchtext, packstueck);

            // A lock held by a user prompts a question that shows the first entry's prepared
            // value.
            if (wmsversandlock.Count > 0 && wmsversandlock.BenutzerID > 0)
            {
                cylatroMessageControl modalControl = new cylatroMessageControl();
                modalControl.InitControl(
                     cylatroMessageControl.ControlMode.Frage,
                     Resources.wms680,
                     string.Format(
                          Resources.wms681,
                          wmsversandlock.FirstOrDefault().Vorbereitet),
                     null, null,
                     String.Empty,
                     String.Empty,
                     String.Empty, false, false, null);
                if (this.bm.ShowDialog(modalControl, false, 400, true, ColorMode.Normal) != ModalUserControl.ModalDialogResult.Yes)
                {
                    // Any answer other than Yes increments the lock's mode, saves it and returns
                    // without shipping.
                    wmsversandlock.Modus = wmsversandlock.Modus + 1;
                    wmsversandlock.Save();
                    return;
                }

                // After Yes, the lock is deleted only when its shipping key matches the current
                // transaction's.
                if (cylatroAction.GetCurrentTransaction().VersandschluesselID == wmsversandlock.FirstOrDefault().VersandschluesselID)
                {
                    wmsversandlock.Delete();
                }
            }

            // A lock without a user is shown to the user, and shipping is not started.
            if (wmsversandlock.Count > 0 && wmsversandlock.BenutzerID == 0)
            {
                cylatroAction.ShowVersandlock(wmsversandlock);
                return;
            }

            cylatroAction.StartVersand(suchtext, packstueck);
        }
        #endregion
    }
}
