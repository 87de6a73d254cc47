using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Versand.Lieferschein;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The delivery note window's batch dialog (the first commit's LieferscheinGuiMHD_Charge_SR, which the window opens for a
    /// position of a batch article): the quantity to deliver is taken from the warehouse's receipts in their order, each up to
    /// its free stock, and OK delivers what the batches hold, on a faked connection.
    /// </summary>
    [TestFixture]
    public class LieferscheinChargenTests
    {
        [Test]
        public void BatchDialog_TakesTheQuantityFromTheReceiptsInTheirOrder_AndOkDeliversWhatTheBatchesHold()
        {
            var verbindung = DB.Verbindung;
            var eingaenge = new System.Data.DataTable();
            foreach (string column in new[] { "kWarenLagerEingang", "kArtikel", "kWarenLagerPlatz" })
                eingaenge.Columns.Add(column, typeof(int));
            eingaenge.Columns.Add("fAnzahlAktuell", typeof(double));
            eingaenge.Columns.Add("fAnzahlReserviertPickpos", typeof(double));
            eingaenge.Columns.Add("cChargenNr", typeof(string));
            // The first receipt holds 4 free pieces (one of 5 reserved for a pick list), the second 5.
            eingaenge.Rows.Add(700, 5, 20, 5.0, 1.0, "C-1");
            eingaenge.Rows.Add(701, 5, 20, 5.0, 0.0, "C-2");
            var fake = new FakeConnection((sql, p) =>
                sql.StartsWith("SELECT tWarenLagerEingang.* FROM tWarenLagerEingang") && (int)p["@kWarenLager"] == 2 ? eingaenge : null);
            DB.Verbindung = () => fake;
            try
            {
                oSpeicherMHD.Clear();
                var position = new cylatroLieferscheinpos { kBestellPos = 91 };
                position.set("kCharge", 1);
                position.set("kLager", 2);
                position.set("fAnzahl", 6.0);
                position.set("fLieferMengeVSLieferung", 6.0);
                position.set("fAngeliefert", 0.0);
                position.set("kMerkmalWert", 0);

                using (var dialog = new LieferscheinGuiMHD_Charge_SR(position))
                {
                    dialog.Show();
                    var zeilen = ((talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("dataNL", true)[0]).DataObjectList
                        .Cast<cylatroWarenlagerausgang>().ToList();
                    Assert.That(zeilen.Select(z => (z.kWarenLagerEingang, z.fAnzahl)), Is.EqualTo(new[] { (700, 4.0), (701, 2.0) }));

                    ((privaNix.cylatroDialogFooter)dialog.Controls.Find("footer", true)[0]).getButton(privaNix.cylatroFooterType.OK).PerformClick();

                    Assert.That((dialog.DialogResult, dialog.Ausgeliefert), Is.EqualTo((DialogResult.OK, 6.0)));
                    Assert.That(dialog.lChargenMHDsAktiv.Select(z => z.kWarenLagerEingang), Is.EqualTo(new[] { 700, 701 }));
                }
            }
            finally
            {
                oSpeicherMHD.Clear();
                DB.Verbindung = verbindung;
            }
        }
    }
}
