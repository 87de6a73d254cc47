/*
 * Warns about an article quantity and lets the user confirm it by pressing OK or by scanning.
 * `InitControl` fills the texts, stores the article for later comparison and plays the error
 * sound. A scan of an empty code, the article or the displayed quantity confirms; any other scan
 * empties `tbArtikel`.
 */
using System.Windows;

namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for cylatroMobilerPacktischMengenHinweis.xaml
    /// </summary>
    public partial class cylatroMobilerPacktischMengenHinweis
    {
        private string _cArtikelInput;

        public cylatroMobilerPacktischMengenHinweis()
        {
            InitializeComponent();

            RegisterButton(btOk, ModalDialogResult.OK);
        }


        public void InitControl(float fMenge, string cInputArtikel)
        {
            lbArtikel.Text = $"Artikel: {cInputArtikel} ";
            // This uses the current culture, so 2.5 may show as "2,5", and a quantity scan must
            // match that exact text.
            tbArtikelMenge.Text = fMenge.ToString();
            _cArtikelInput = cInputArtikel;

            InitialFocus = tbArtikel;

            playErrorSound();
        }
        
        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            OKClicked();
        }

        private void cylatroScanfeld1_Barcode(object sender, BarcodeEventArgs e)
        {
            if (e.Code.Length == 0 || _cArtikelInput == e.Code || tbArtikelMenge.Text == e.Code)
                OKClicked();

            else
                tbArtikel.Text = "";
        }


    }
}
