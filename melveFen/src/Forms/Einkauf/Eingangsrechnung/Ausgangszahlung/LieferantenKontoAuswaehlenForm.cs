/*
 * Shows a list of supplier bank accounts for selection and puts the chosen entry's account data
 * into LieferantenKonto, which is updated whenever the list selection changes to a non-null item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
    internal partial class LieferantenKontoAuswaehlenForm : BaseForm
    {
        public cylatroKontodaten LieferantenKonto { get; set; }
        private readonly TypedDataListView<LieferantenKontoViewModel> dataListView;

        public LieferantenKontoAuswaehlenForm(IList<LieferantenKontoViewModel> konten, int kKontoDaten)
        {
            InitializeComponent();
            footer.AssignToForm(this);
            dataListView = new TypedDataListView<LieferantenKontoViewModel>(dataListView1);
            dataListView.DataSource = konten;
            dataListView1.SelectionChanged += SelectionChanged;
            // Preselects the account whose kKontoDaten matches; if none matches, FirstOrDefault
            // yields null and nothing is preselected.
            dataListView.SelectedItem = konten.FirstOrDefault(item => item.Kontodaten.kKontoDaten == kKontoDaten);
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            // An emptied selection keeps the last chosen account instead of resetting
            // LieferantenKonto to null.
            if (dataListView1.SelectedItem == null)
            {
                return;
            }

            var selectedItem = (LieferantenKontoViewModel)dataListView1.SelectedItem;
            LieferantenKonto = selectedItem?.Kontodaten;
        }
    }
}
