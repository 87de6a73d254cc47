using System;
using System.Data;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using privaNix;
using prireTec;

namespace melveFen.Forms.ArtikelVerwaltung
{
    /// <summary>
    /// Changes the average purchase price (GLD, tArtikel.fEKNetto) of an article: shows the article and its current
    /// price and hands the price back to the caller (<see cref="Eingabe"/>), which stores it. Written from its texts
    /// (<see cref="ArtikelGLDResources"/>).
    /// </summary>
    public class ArtikelGLDAendern : talteNor.cylatroForm.cylatroForm
    {
        private cylatroDialogHeader dialogHeader;
        private TextBox txtArtikel;
        private NumericUpDown nudGLD;
        private cylatroDialogFooter dialogFooter;

        public ArtikelGLDAendern()
        {
            InitializeComponent();
            dialogFooter.ClickedOK += (sender, e) =>
            {
                Eingabe = (double)nudGLD.Value;
                DialogResult = DialogResult.OK;
            };
            dialogFooter.ClickedCancel += (sender, e) => DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The purchase price: the article's current one until a new one is confirmed with OK, so that a cancel hands
        /// back the price unchanged; 0 while no article is loaded.
        /// </summary>
        public double Eingabe { get; private set; }

        /// <summary>Loads the article's number and current average purchase price.</summary>
        public void initialize(int kArtikel)
        {
            DataTable oArtikel = DB.getDataRows("SELECT cArtNr, fEKNetto FROM dbo.tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
            if (oArtikel == null || oArtikel.Rows.Count == 0)
            {
                return;
            }
            txtArtikel.Text = Convert.ToString(oArtikel.Rows[0]["cArtNr"]);
            Eingabe = oArtikel.Rows[0]["fEKNetto"] is DBNull ? 0 : Convert.ToDouble(oArtikel.Rows[0]["fEKNetto"]);
            nudGLD.Value = (decimal)Eingabe;
        }

        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = ArtikelGLDResources.Header_Titel,
                Description = ArtikelGLDResources.Header_Beschreibung,
                HelpText = ArtikelGLDResources.Header_Doku
            };
            txtArtikel = new TextBox { ReadOnly = true, Width = 200, Name = nameof(txtArtikel) };
            nudGLD = new NumericUpDown { DecimalPlaces = 4, Maximum = 999999999, Width = 200, Name = nameof(nudGLD) };
            var pnlEingabe = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
            pnlEingabe.Controls.Add(new Label { AutoSize = true, Text = ArtikelGLDResources.EK_GLD_Artikel }, 0, 0);
            pnlEingabe.Controls.Add(txtArtikel, 1, 0);
            pnlEingabe.Controls.Add(new Label { AutoSize = true, Text = ArtikelGLDResources.EK_GLD }, 0, 1);
            pnlEingabe.Controls.Add(nudGLD, 1, 1);
            var lblHinweis = new Label { AutoSize = true, MaximumSize = new System.Drawing.Size(400, 0), Text = ArtikelGLDResources.Hinweismeldung };
            pnlEingabe.Controls.Add(lblHinweis, 0, 2);
            pnlEingabe.SetColumnSpan(lblHinweis, 2);
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, null));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, null));
            Controls.Add(pnlEingabe);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(440, 240);
            Name = nameof(ArtikelGLDAendern);
            StartPosition = FormStartPosition.CenterParent;
            Text = ArtikelGLDResources.Titel;
        }
    }
}
