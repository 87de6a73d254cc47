/*
 * Lists every serial-numbered stock entry of one article in a grid, and all of it is built in the
 * constructor. One query reads the entries with their warehouse name and delivery note number, and
 * Status derives each row's state from the entry's position keys.
 */
using System.Drawing;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Seriennummernverfolgung
{
    /// <summary>
    /// Die Seriennummernverfolgung eines Artikels (CYLATRO_SeriennummernVerfolgung): jede seiner Seriennummern mit ihrem Lager
    /// und wo sie steht: im Lager, einem Auftrag zugeordnet oder mit einem Lieferschein geliefert.
    /// </summary>
    public class SeriennummernVerfolgung : talteNor.cylatroForm.cylatroForm
    {
        private readonly ListView lvSeriennummern = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };

        public SeriennummernVerfolgung(jallaZa artikel)
        {
            Text = "Seriennummernverfolgung " + artikel.cArtNr;
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            lvSeriennummern.Columns.Add("Seriennummer", 180);
            lvSeriennummern.Columns.Add("Lager", 140);
            lvSeriennummern.Columns.Add("Status", 120);
            lvSeriennummern.Columns.Add("Lieferschein", 140);
            Controls.Add(lvSeriennummern);

            // The left joins keep entries that have no warehouse or no delivery note. Rows arrive
            // sorted by serial number, so the list needs no sorting of its own.
            var lSeriennummern = new bririLiaList();
            lSeriennummern.fillListFromDB(
                "SELECT tLagerArtikel.*, tWarenLager.cName AS cWarenlager, tLieferschein.cLieferscheinNr FROM tLagerArtikel " +
                "LEFT JOIN tWarenLager ON tWarenLager.kWarenLager = tLagerArtikel.kWarenlager " +
                "LEFT JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tLagerArtikel.kLieferscheinPos " +
                "LEFT JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein " +
                "WHERE tLagerArtikel.kArtikel = @kArtikel ORDER BY tLagerArtikel.cSeriennr", true,
                new pelriTix("@kArtikel", artikel.kArtikel));

            foreach (bririLia oSeriennummer in lSeriennummern)
            {
                // The four values must stay in the order of the columns added above: serial
                // number, warehouse, state, delivery note.
                lvSeriennummern.Items.Add(new ListViewItem(new[]
                {
                    oSeriennummer.cSeriennr,
                    oSeriennummer.get("cWarenlager", true),
                    Status(oSeriennummer),
                    oSeriennummer.get("cLieferscheinNr", true)
                }));
            }
        }

        /// <summary>Geliefert mit einem Lieferschein, einem Auftrag zugeordnet, sonst im Lager.</summary>
        private static string Status(bririLia oSeriennummer)
        {
            // A delivery note position wins over an order position, so an entry with both keys set
            // shows Geliefert. Only keys above zero count, so 0 means not linked.
            if (oSeriennummer.kLieferscheinPos > 0)
            {
                return "Geliefert";
            }

            return oSeriennummer.kBestellPos > 0 ? "Auftrag zugeordnet" : "Im Lager";
        }
    }
}
