/*
 * Shows a modal list of the reserved items of an order that has missing articles, and records the
 * user's choice in Ergebnis for the caller to read after closing. The user can deliver in part,
 * cancel, or book everything to goods-in after a confirmation. Picking a row loads that article
 * into the detail view.
 */
namespace WMS.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using WMS.Core;

    using privaNix;
    using talteNorWPF;
    using prireTec;
    using prireTec.classes.solsaTec;

    public partial class cylatroMissingArticleWindow : ModalUserControl
    {
        public enum Auswahlmoeglichkeiten
        {
            Abbruch,

            Teilliefern,

            Ausbuchen
        }

        /// <summary>
        /// Holds Abbruch, the enum's first member, until a button sets it, so closing any other way
        /// reads as a cancel.
        /// </summary>
        public Auswahlmoeglichkeiten Ergebnis;

        private cylatroReserviertList lFehlArtikel;

        public cylatroMissingArticleWindow(cylatroReserviertList lReserviertes, string cBestellNr, bool bTeilliefernMoeglich = true, bool bWEPlatzExistiert = true)
        {
            this.InitializeComponent();
            this.lFehlArtikel = lReserviertes;

            this.tbHinweis.Text = string.Format(GlobalWMS.Instance.getFehlertext(203000477), cBestellNr);
            this.lTitle.Title = string.Format(GlobalWMS.Instance.getFehlertext(203000478), cBestellNr);

            this.btWeiter.Text = GlobalWMS.Instance.getFehlertext(203000479);
            // When a partial delivery is not possible, the continue button stays disabled and
            // Teilliefern cannot be chosen.
            this.btWeiter.IsEnabled = bTeilliefernMoeglich;

            this.btAbbruch.Text = GlobalWMS.Instance.getFehlertext(203000480);

            this.ArtikelDetails.Artikel = 0;

            // Without a goods-in place the book-out button is hidden, so Ausbuchen cannot be
            // chosen.
            if (!bWEPlatzExistiert)
            {
                btDelete.Visibility = Visibility.Hidden;
            }

            this.loadArtikel();
        }

        private void loadArtikel()
        {
            this.lvArtikel.ItemsSource = this.lFehlArtikel;
        }

        private void btWeiter_Click(object sender, RoutedEventArgs e)
        {
            this.Ergebnis = Auswahlmoeglichkeiten.Teilliefern;
            this.Close();
        }

        private void btAbbruch_Click(object sender, RoutedEventArgs e)
        {
            this.Ergebnis = Auswahlmoeglichkeiten.Abbruch;
            this.Close();
        }

        private void btDelete_Click(object sender, RoutedEventArgs e)
        {
            cylatroMessageControl messageControl = new cylatroMessageControl();
            messageControl.InitControl(
                cylatroMessageControl.ControlMode.Frage,
                @"Sind Sie sicher?",
                @"Wollen Sie alle Artikel der Bestellung auf den Wareneingang buchen und aus der Pickliste löschen?");

            // Any answer other than Yes leaves the window open and Ergebnis unchanged.
            if (this.fr.ShowDialog(messageControl) != ModalDialogResult.Yes)
                return;

            Ergebnis = Auswahlmoeglichkeiten.Ausbuchen;
            this.Close();
        }

        private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the selection is cleared the detail view keeps the last article; a row without
            // kArtikel gives -1.
            if(this.lvArtikel.SelectedItem != null)
            {
                prireTec.cylatroObject jObject = (prireTec.cylatroObject)this.lvArtikel.SelectedItem;
                this.ArtikelDetails.Artikel = jObject.GetInt32OrDefault("kArtikel", -1);
            }
        }

    }
}
