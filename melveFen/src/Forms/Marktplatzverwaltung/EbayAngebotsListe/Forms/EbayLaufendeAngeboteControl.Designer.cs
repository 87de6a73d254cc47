using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using Button = System.Windows.Forms.Button;
using Environment = System.Environment;

namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Forms
{
    internal sealed partial class EbayLaufendeAngeboteControl : EbayAngebotsListeControlBase
    {
        private Button _buttonAnschauen;
        private Button _buttonBearbeiten;
        private Button _buttonBeenden;
        private Button _buttonLaufzeitPruefen;
        private Button _buttonLoeschen;
        private Button _buttonMassenupdate;
        private Button _buttonErneutÜbertragen;
        private Button _buttonFehleransicht;

        internal EbayLaufendeAngeboteControl()
        {
            InitializeFilters();
            InitializeLocalizations();
            InitializeBindings();
        }

        public EbayLaufendeAngeboteControl EnableCustomListView()
        {
            dataListView.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }
    }
}
