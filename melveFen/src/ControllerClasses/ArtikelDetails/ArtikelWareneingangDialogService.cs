/*
 * Splits the requested articles into import-type voucher articles and all others, runs a voucher
 * import for each of the former, and asks the article type service whether stock may be booked in
 * for each of the latter. Articles the type service approves are opened together in the
 * goods-receipt edit dialog. The method returns true if any voucher import ran or the dialog
 * reports a booking.
 */
#pragma warning disable IDE0130

namespace melveFen.ControllerClasses.ArtikelDetails;

using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelBestand;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Shared;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.MehrzweckGutscheine;
using CYLATRO.Wawi.CoreConnector.Contracts.Artikel;
using CYLATRO.Wawi.VoucherCloud.Contracts;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;

public sealed class ArtikelWareneingangDialogService : IArtikelWareneingangDialogService
{
    private readonly IGutscheinImportService _gutscheinImportService;
    private readonly IArtikelWareneingangService _artikelWareneingangService;
    private readonly IArtikelTypService _artikelTypService;

    public ArtikelWareneingangDialogService(IGutscheinImportService gutscheinImportService, IArtikelWareneingangService artikelWareneingangService, IArtikelTypService artikelTypService)
    {
        _gutscheinImportService = gutscheinImportService;
        _artikelWareneingangService = artikelWareneingangService;
        _artikelTypService = artikelTypService;
    }

    /// <summary>
    /// Joins the kArtikel values with commas in list order, e.g. articles 5 and 9 give "5,9", which
    /// is the multi-article form passed to the dialog.
    /// </summary>
    private static string TransformArtikelKeysForWareneingang(List<ArtikelWareneingangInfo> andereArtikel)
    {
        return string.Join(",", andereArtikel.Select(x => x.ArtikelKey.kArtikel).ToList());
    }

    public bool OpenWareneingangDialog(ISet<ArtikelKey> artikelKeys)
    {
        IList<ArtikelWareneingangInfo> wareneingangInfos = _artikelWareneingangService.GetArtikelWareneingangInfo(artikelKeys);

        List<ArtikelWareneingangInfo> importGutscheinArtikel = wareneingangInfos
            .Where(x => x.ArtikelSonderTyp == ArtikelSondertyp.Gutschein && x.GutscheinTyp == MehrzweckGutscheinTyp.Import)
            .ToList();

        // Drops the voucher entries picked out above, so import vouchers are never also checked
        // for stock booking.
        List<IArtikelTransitionResult> transitionResults = wareneingangInfos
            .Except(importGutscheinArtikel)
            .ToList()
            .Select(x => _artikelTypService.DarfArtikelBestandEinbuchen(x.ArtikelKey, x.IsBestandsFuehrend, x.IsStueckliste, x.IsVarkombiVater, x.IsTeilmengenArtikel, false))
            .ToList();

        // Only a Success result qualifies; any other level leaves that article out without further
        // notice.
        List<ArtikelKey> artikelKeysReadyForBuchung = transitionResults
            .Where(x => x.Result == SuccessLevel.Success)
            .Select(x => x.ArtikelKey)
            .ToList();

        bool result = false;

        if (importGutscheinArtikel.Any())
        {
            // One import call per voucher article, each setting the result to true regardless of
            // what the import does.
            foreach (ArtikelWareneingangInfo info in importGutscheinArtikel)
            {
                _gutscheinImportService.ImportiereGutscheine(info.ArtikelKey);
                result = true;
            }
        }

        if (artikelKeysReadyForBuchung.Any())
        {
            // Filters the original infos rather than the transition results, so the dialog gets
            // the keys in the order the service returned them.
            List<ArtikelWareneingangInfo> artikelZurBuchung = wareneingangInfos
                .Where(x => artikelKeysReadyForBuchung.Contains(x.ArtikelKey))
                .ToList();

            bool wareneingangGebucht = artikelZurBuchung.Count == 1
                ? WareneingangController.RunWareneingangEdit(artikelZurBuchung.Single().ArtikelKey.kArtikel)
                : WareneingangController.RunWareneingangEdit(TransformArtikelKeysForWareneingang(artikelZurBuchung));

            // The OR keeps a true from the voucher imports even when the dialog reports that
            // nothing was booked.
            result |= wareneingangGebucht;
        }

        return result;
    }
}
#pragma warning restore IDE0130
