using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Merkmale;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.MerkmaleMengenBerarbeitung
{
    /// <summary>
    /// The bulk editing of features: the feature values are gathered as in the assignment of one article, and below is
    /// chosen whether they are taken over by the articles (those already assigned kept or replaced) or deleted from them.
    /// </summary>
    public class MerkmaleMengenBearbeitenView : ArtikelMerkmaleZuweisenView
    {
        private RadioButton rbMerkmaleUebernehmen;
        private RadioButton rbMerkmaleLoeschen;
        private CheckBox cbBereitsZugewieseneBelassen;

        public MerkmaleMengenBearbeitenView(IArtikelMerkmaleAssignmentViewModel viewModel)
            : base(viewModel)
        {
            rbMerkmaleUebernehmen = new RadioButton { AutoSize = true, Checked = true, Text = Resources.Artikeldetails.TabMerkmale_DialogVerwalten_MerkmaleUebernehmen, Name = nameof(rbMerkmaleUebernehmen) };
            cbBereitsZugewieseneBelassen = new CheckBox { AutoSize = true, Text = Resources.Artikeldetails.TabMerkmale_DialogVerwalten_BereitsZugewieseneBelassen, Name = nameof(cbBereitsZugewieseneBelassen) };
            rbMerkmaleLoeschen = new RadioButton { AutoSize = true, Text = Resources.Artikeldetails.TabMerkmale_DialogVerwalten_MerkmaleLoeschen, Name = nameof(rbMerkmaleLoeschen) };
            rbMerkmaleUebernehmen.CheckedChanged += (sender, e) => cbBereitsZugewieseneBelassen.Enabled = rbMerkmaleUebernehmen.Checked;
            var pnlOptionen = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlOptionen.Controls.AddRange(new Control[] { rbMerkmaleUebernehmen, cbBereitsZugewieseneBelassen, rbMerkmaleLoeschen });
            Controls.Add(pnlOptionen);
            pnlOptionen.SendToBack();
            dialogHeader.Text = Resources.Artikeldetails.TabMerkmale_DialogVerwalten_Header_Titel;
            dialogHeader.Description = Resources.Artikeldetails.TabMerkmale_DialogVerwalten_Header_Beschreibung;
            Name = nameof(MerkmaleMengenBearbeitenView);
            Text = Resources.Artikeldetails.TabMerkmale_DialogVerwalten_Titel;
        }

        /// <summary>True: the values are deleted from the articles; false: the articles take them over.</summary>
        public bool MerkmaleLoeschen => rbMerkmaleLoeschen.Checked;

        /// <summary>On taking over: the values the articles already have of these features are kept beside them.</summary>
        public bool BereitsZugewieseneBelassen => cbBereitsZugewieseneBelassen.Checked;
    }
}
