/*
 * Reads the credit note's positions that point at voucher positions of their order, one row per
 * delivered voucher number, and groups them into one voucher position per order position. It then
 * asks with a yes/no message that lists all voucher numbers. Only after "Yes" are the vouchers
 * deactivated through the voucher cloud, and the outcome is shown either as a success message or
 * as the exception's text.
 */
using System;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.VoucherCloud.Contracts;
using melveFen.Classes.Versand.Auslieferung;
using prireTec;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// Voids the vouchers that a credit note takes back: its positions (dbo.tGutschriftPos.kBestellPos) that are voucher
    /// positions of their order, with the voucher numbers delivered for them (tLagerArtikel.cSeriennr), after asking; the
    /// voucher cloud deactivates them (<see cref="VersandVoucherCloudService.GutscheineDeaktivieren" />) and its error is
    /// shown. The window is a message window, modal either way.
    /// </summary>
    public class GutscheinEntwertenDialogService : IGutscheinEntwertenDialogService
    {
        private const string Titel = "Gutscheine entwerten";

        /// <summary>
        /// Every message and the question go through this injected service.
        /// </summary>
        private readonly IMessageWindowService _messageWindowService;

        public GutscheinEntwertenDialogService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        public void GutscheinEntwerten(GutschriftKey gutschriftKey, bool modal)
        {
            // The LEFT JOIN keeps a voucher position that has no delivered number as a single row
            // with a null cSeriennr. A position with three numbers gives three rows that all
            // repeat nAnzahl. The ORDER BY keeps each position's rows together.
            DataTable tabelle = DB.getDataRows(@"SELECT tGutschriftPos.kBestellPos, tGutschriftPos.nAnzahl, tLagerArtikel.cSeriennr
                FROM dbo.tGutschriftPos
                JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = tGutschriftPos.kBestellPos
                LEFT JOIN dbo.tLagerArtikel ON tLagerArtikel.kBestellPos = tGutschriftPos.kBestellPos
                WHERE tGutschriftPos.tGutschrift_kGutschrift = @kGutschrift AND tAuftragPosition.nType = @nType
                ORDER BY tGutschriftPos.kBestellPos, tLagerArtikel.cSeriennr",
                new pelriTix("@kGutschrift", gutschriftKey.kGutschrift), new pelriTix("@nType", (int)Positionstyp.Gutschein));
            // A null table is treated the same as no rows.
            var zeilen = tabelle?.Rows.Cast<DataRow>().ToList() ?? new System.Collections.Generic.List<DataRow>();
            if (zeilen.Count == 0)
            {
                _messageWindowService.ShowMessage("Die Rechnungskorrektur nimmt keine Gutscheine zurück.", Titel, MessageBoxButton.OK, MessageBoxIcon.Information, false);
                return;
            }

            var versandVoucherCloudService = new VersandVoucherCloudService();
            // Rows (5, 1, A), (5, 1, B) and (7, 2, null) give two positions: position 5 with
            // quantity 1 and numbers A and B, and position 7 with quantity 2 and no numbers. The
            // quantity comes from the first row because the join repeats it on every row.
            var gutscheine = zeilen.GroupBy(zeile => Convert.ToInt32(zeile["kBestellPos"]))
                .Select(position => versandVoucherCloudService.CreateVoucherPosition(new VerkaufAuftragPositionKey(position.Key),
                    Convert.ToDecimal(position.First()["nAnzahl"]),
                    position.Where(zeile => !zeile.IsNull("cSeriennr")).Select(zeile => Convert.ToString(zeile["cSeriennr"])).ToList()))
                .ToList();
            var nummern = gutscheine.SelectMany(gutschein => gutschein.Gutscheinnummern).ToList();
            // The count is of positions, not of numbers. Any answer other than Yes leaves the
            // vouchers untouched.
            if (_messageWindowService.ShowMessage(string.Format("{0} Gutscheinpositionen der Rechnungskorrektur entwerten?{1}{2}", gutscheine.Count, Environment.NewLine,
                    string.Join(", ", nummern)), Titel, MessageBoxButton.YesNo, MessageBoxIcon.Question, false) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                versandVoucherCloudService.GutscheineDeaktivieren(gutscheine);
                _messageWindowService.ShowMessage("Die Gutscheine wurden entwertet.", Titel, MessageBoxButton.OK, MessageBoxIcon.Information, false);
            }
            catch (Exception ex)
            {
                // The failure is only shown, not rethrown, so the caller cannot tell it apart from
                // success.
                _messageWindowService.ShowMessage(ex.Message, Titel, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            }
        }
    }
}
