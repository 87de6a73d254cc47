/*
 * Shows the stock of one article for each storage and place. The article is loaded by its key, its
 * article number goes into the title, and the whole view is handed to
 * ArtikelBestandsuebersichtControl.
 */
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.WarenLagerVerwaltung
{
    /// <summary>
    /// Die Bestandsübersicht eines Artikels (CYLATRO_WarenLagerBestandArtikel): sein Bestand je Lager und Lagerplatz.
    /// </summary>
    public class Bestandsuebersicht : talteNor.cylatroForm.cylatroForm
    {
        public Bestandsuebersicht(int kArtikel)
        {
            var artikel = new jallaZa(kArtikel);
            var bestand = new ArtikelBestandsuebersichtControl { Dock = DockStyle.Fill };

            Text = "Bestandsübersicht " + artikel.cArtNr;
            ClientSize = new Size(640, 320);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(bestand);

            // The stock is loaded only after the control has been added to the form.
            bestand.LadeBestand(artikel);
        }
    }
}
