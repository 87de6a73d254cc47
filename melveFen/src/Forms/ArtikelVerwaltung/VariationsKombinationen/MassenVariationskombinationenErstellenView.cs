/*
 * Builds a fixed-layout dialog with a digit count, an article-number option, a start button, a
 * progress label and a cancel button, all placed in the constructor. It wires no handlers itself:
 * other code in the assembly reads the options through the internal properties, hooks the start
 * button and writes progress text into the label.
 */
using System.Drawing;
using System.Windows.Forms;
using ArtikeldetailsResources = melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.VariationsKombinationen
{
    /// <summary>
    /// The dialog that creates the missing variation combinations of many parent articles: the options of the article
    /// numbers, the button that starts it and the progress.
    /// </summary>
    public class MassenVariationskombinationenErstellenView : talteNor.cylatroForm.cylatroForm
    {
        public MassenVariationskombinationenErstellenView()
        {
            var lblStellen = new Label { Text = "Stellen der fortlaufenden Nummer:", Location = new Point(12, 14), AutoSize = true };
            // Accepts 1 to 10 digits, starting at 3.
            nudStellen = new NumericUpDown { Name = "nudStellen", Minimum = 1, Maximum = 10, Value = 3, Location = new Point(12, 34), Width = 60 };
            cbArtNrAusWerten = new CheckBox { Name = "cbArtNrAusWerten", Text = "Artikelnummer aus den Variationswerten", Location = new Point(12, 64), AutoSize = true };
            btnErstellen = new Button { Name = "btnErstellen", Text = ArtikeldetailsResources.MassenVariationskombinationenErstellenView_InitializeLocalizations_Variationskombinationen_erstellen, Location = new Point(12, 100), Width = 300 };
            // Starts empty; a label created in code does not size itself, so progress text wraps
            // within its 360 by 40 area.
            lblFortschritt = new Label { Name = "lblFortschritt", Location = new Point(12, 136), Size = new Size(360, 40) };
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", Location = new Point(272, 184), Width = 100, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblStellen, nudStellen, cbArtNrAusWerten, btnErstellen, lblFortschritt, btnAbbrechen });
            // Escape presses this button, and its Cancel result closes the dialog when it is shown
            // modally.
            CancelButton = btnAbbrechen;
            Name = "MassenVariationskombinationenErstellenView";
            Text = ArtikeldetailsResources.MassenVariationskombinationenErstellenView_InitializeLocalizations_Header_Variationskombinationen_erstellen;
            ClientSize = new Size(384, 220);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// These properties have only getters and are assigned in the constructor, so the controls
        /// they expose can't be swapped out after construction.
        /// </summary>
        internal NumericUpDown nudStellen { get; }

        internal CheckBox cbArtNrAusWerten { get; }

        internal Button btnErstellen { get; }

        internal Label lblFortschritt { get; }
    }
}
