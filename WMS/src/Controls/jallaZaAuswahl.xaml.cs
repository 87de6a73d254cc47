/*
 * Lets the user pick one article from a list when an article ID matches more than one, and stores
 * it in oArtikel. The back and OK buttons are registered with the dialog results Abort and OK.
 * Double-click and Enter both set the article and then call OKClicked.
 */
namespace WMS.Controls
{
    using System.Windows;
    using System.Windows.Input;
    using privaNix;
    using prireTec.classes.solsaTec;

    /// <summary>
    /// Interaction logic for jallaZaAuswahl.xaml
    /// </summary>
    public partial class jallaZaAuswahl : ModalUserControl
    {
        /// <summary>
        /// get/set gewählter Artikel
        /// </summary>
        public jallaZa oArtikel = null;

        public jallaZaAuswahl(jallaZaList lArtikelList)
        {
            InitializeComponent();

            lvArtikel.ConfigurationElementId = 368;

            this.tbTitle.Text = "Artikel ID nicht eindeutig";
            this.tbInhalt.Text = "Bitte wählen Sie den Artikel den Sie einbuchen wollen aus der Liste.";

            this.RegisterButton(btZurück, ModalUserControl.ModalDialogResult.Abort);
            this.RegisterButton(btOk, ModalUserControl.ModalDialogResult.OK);

            LoadArtikelListe(lArtikelList);
        }

        private void LoadArtikelListe(jallaZaList lArtikelList)
        {
            this.lvArtikel.ItemsSource = lArtikelList;
        }

        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            SetArtikel();
        }

        private void SetArtikel()
        {
            // Reset on every call, so btOk.Tag is true only when exactly one row is selected;
            // oArtikel keeps any earlier pick.
            this.btOk.Tag = false;

            if (this.lvArtikel.SelectedItems.Count == 1)
            {
                this.oArtikel = (jallaZa) this.lvArtikel.SelectedItem;
                this.btOk.Tag = true;
            }
        }

        private void btZurück_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Takes the same path as the OK button, then calls OKClicked directly.
        /// </summary>
        private void lvArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SetArtikel();
            this.OKClicked();
        }

        private void lvArtikel_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                SetArtikel();
                this.OKClicked();
            }
        }
    }
}
