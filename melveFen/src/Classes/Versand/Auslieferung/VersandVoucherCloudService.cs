/*
 * Activates, deactivates and outputs shipping vouchers through the injected voucher-cloud
 * services, and keeps stock and serial numbers in step with them. GutscheineAktivieren collects
 * voucher positions that still have quantity to deliver, activates them all in one call, and then,
 * for digital vouchers, books goods-in where overselling is allowed and writes the returned
 * voucher numbers into reserved empty serial numbers. The two ResetLagerartikel overloads reverse
 * this work, one per order collection and one per delivery-note list. Async service calls are
 * awaited synchronously through the RunSync wrappers.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using CYLATRO.Data.Contracts.Keys;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using CYLATRO.Shared.Extensions;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Versand.Auslieferung.DataGateway;
using melveFen.Classes.Versand.Auslieferung.DataGateway.Dbo;
using CYLATRO.Keys;
using System.Linq;
using prireTec.classes;
using System.Collections.Generic;
using CYLATRO.Shared.Threading;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung
{
    internal class VersandVoucherCloudService
    {
        private readonly IVoucherCloudService _voucherCloudService;
        private readonly IVoucherCloudAusgabeService _voucherCloudAusgabeService;
        private readonly VersandVoucherCloudDataGateway _versandVoucherCloudDataGateway;

        /// <summary>
        /// The two voucher services are resolved from the dependency resolver once per instance,
        /// while the data gateway is created directly.
        /// </summary>
        public VersandVoucherCloudService()
        {
            _voucherCloudService = this.GetDependencyResolver().GetInstance<IVoucherCloudService>();
            _voucherCloudAusgabeService = this.GetDependencyResolver().GetInstance<IVoucherCloudAusgabeService>();
            _versandVoucherCloudDataGateway = new VersandVoucherCloudDataGateway();
        }

        /// <summary>
        /// Returns the activated vouchers, or an empty list rather than null when no order has a
        /// voucher position to deliver, so the result can be passed straight to
        /// GutscheineDeaktivieren or GutscheineAusgeben.
        /// </summary>
        public IList<IVoucherPosition> GutscheineAktivieren(AuslieferungAuftragCollection auftraege)
        {
            // Platform data for all distinct orders is loaded in one query so that IstPosAuftrag
            // can look each order up in memory.
            var plattformDaten = _versandVoucherCloudDataGateway.GetPlattformDaten(auftraege.Select(item => new VerkaufAuftragKey(item.BestellungId)).Distinct().ToList());
            var auftragsPositionenGutscheine = auftraege
                .Where(item => !IstPosAuftrag(item, plattformDaten))
                .SelectMany(auftrag => auftrag.Positionen.Where(pos => pos.IstGutschein && pos.MengeZuLiefern > 0))
                .ToList();

            // Returning early avoids calling the activation service with an empty set.
            if (auftragsPositionenGutscheine.IsEmpty())
            {
                return new List<IVoucherPosition>();
            }

            // Each position's currently selected serial numbers are sent as its voucher numbers.
            // The projection is lazy and is enumerated only when the activation call reads it.
            var voucherPositionen = auftragsPositionenGutscheine.Select(pos => CreateVoucherPosition(new VerkaufAuftragPositionKey(pos.Id), pos.MengeZuLiefern, pos.Seriennummern.GetSelected().Select(item => item.Seriennummer).ToList()));
            var gutscheine = RunSync(() => _voucherCloudService.AktiviereVoucherAsync(voucherPositionen));

            // Warehouses are gathered only from positions that allow overselling, so their storage
            // places can be fetched in a single query.
            var warenlagerIds = auftragsPositionenGutscheine.Where(item => item.IstUeberverkaufMoeglich).SelectMany(item => item.Picklistenpositionen.Select(pos => pos.Pickliste.Warenlager.Id.WarenlagerId)).Distinct().Select(item => new WarenlagerKey(item)).ToList();
            var warenlagerPlatze = _versandVoucherCloudDataGateway.GetWarenlagerPlatzDbos(warenlagerIds);
            foreach (var auftragsposition in auftragsPositionenGutscheine.Where(item => item.IstGutscheinDigital))
            {
                // Each activated voucher is matched back to its order position by position id.
                // Positions without a returned voucher are skipped.
                var gutschein = gutscheine.FirstOrDefault(item => !item.PositionKey.IsNullOrNew() && item.PositionKey.kAuftragPosition == auftragsposition.Id);
                if (gutschein == null)
                {
                    continue;
                }

                // The voucher numbers are copied so they can be used up one by one without
                // changing the activated voucher.
                var offeneSeriennummern = gutschein.Gutscheinnummern.ToList();
                // Pick-list positions are grouped per warehouse and their quantities summed, so
                // picks of 2 and 3 in one warehouse give a menge of 5.
                foreach (var groupPicklistenposition in auftragsposition.Picklistenpositionen.GroupBy(item => item.Pickliste.Warenlager))
                {
                    var menge = groupPicklistenposition.Sum(item => item.Menge);
                    if (auftragsposition.IstUeberverkaufMoeglich)
                    {
                        // The first storage place found for the warehouse receives the goods-in
                        // booking. If none is found, no booking is made, but serial numbers are
                        // still reserved below.
                        var warenlagerPlatz = warenlagerPlatze.FirstOrDefault(item => item.WarenlagerKey.kWarenlager == groupPicklistenposition.Key.Id.WarenlagerId);
                        if (warenlagerPlatz != null)
                        {
                            WarenLagerBestandsBuchung.ErzeugeWareneingang(new WarenLagerBestandsBuchung.ErzeugeWareneingangParams(auftragsposition.ArtikelId, (double)menge, warenlagerPlatz.WarenLagerPlatzKey.kWarenLagerPlatz)
                            {
                                Buchungsart = cylatroBuchungsartBase.Buchungsart.GutscheinAusgang,
                                GenerateSerialNumbers = true,
                            });
                        }
                    }

                    // Takes up to menge empty available serial numbers. The cast truncates a
                    // fractional quantity, so 2.5 takes 2.
                    var seriennummern = auftragsposition.Seriennummern.GetVerfügbar(groupPicklistenposition.Key).Where(item => item.IstLeer).Take((int)menge).ToList();
                    auftragsposition.ReserviereSeriennummern(groupPicklistenposition.Key, seriennummern);
                    // Voucher numbers are assigned in order until they run out. With 5 reserved
                    // serials and 3 numbers, the last 2 serials stay empty, and numbers left over
                    // carry on into the next warehouse group.
                    foreach (var seriennummer in seriennummern.TakeWhile(item => offeneSeriennummern.Any()))
                    {
                        var gutscheinnummer = offeneSeriennummern.First();
                        offeneSeriennummern.Remove(gutscheinnummer);
                        seriennummer.Seriennummer = gutscheinnummer;
                    }
                }
            }

            return gutscheine;
        }

        /// <summary>
        /// A null list is ignored, so the result of a failed or skipped activation can be passed
        /// in.
        /// </summary>
        public void GutscheineDeaktivieren(IList<IVoucherPosition> voucherPositionen)
        {
            if (voucherPositionen != null)
            {
                RunSync(() => _voucherCloudService.DeaktiviereVoucherAsync(voucherPositionen));
            }
        }

        /// <summary>
        /// Works only on digital voucher positions. It passes their selected serial ids to
        /// SetEmptyMagicValue, releases their pick-list positions, and then clears the serial
        /// numbers held on each pick-list position.
        /// </summary>
        public void ResetLagerartikel(AuslieferungAuftragCollection auftraege)
        {
            var auftragsPositionen = auftraege.SelectMany(auftrag => auftrag.Positionen.Where(item => item.IstGutscheinDigital)).ToList();
            var seriennummern = auftragsPositionen.SelectMany(pos => pos.Seriennummern.GetSelected().Select(item => item.Id)).ToList();
            bririLiaList.SetEmptyMagicValue(seriennummern);

            var picklistenPositionen = auftragsPositionen.SelectMany(pos => pos.Picklistenpositionen).ToList();
            bririLiaList.ReleaseByPicklistePos(picklistenPositionen.Select(pickpos => pickpos.Id));

            picklistenPositionen.Do(pos => pos.SetSeriennummern(new AuslieferungSeriennummer[0]));
        }

        /// <summary>
        /// Rebuilds voucher positions from the delivery notes using the delivered count and serial
        /// numbers, and deactivates them. Nothing happens when no position is a voucher.
        /// </summary>
        public void ResetLagerartikel(cylatroLieferscheinList lieferscheine)
        {
            var auftragsPositionen = lieferscheine.SelectMany(lieferschein => lieferschein.Positionen.Where(pos => pos.Auftragsposition.IstGutschein)).ToList();
            var gutscheinePositionen = auftragsPositionen.Select(pos => CreateVoucherPosition(new VerkaufAuftragPositionKey(pos.kBestellPos), (decimal)pos.fAnzahl, pos.Seriennummern.Select(item => item.Seriennummer).ToList())).ToList();
            if (gutscheinePositionen.Any())
            {
                RunSync(() => _voucherCloudService.DeaktiviereVoucherAsync(gutscheinePositionen));

                // Only digital vouchers are reset. Grouping by article makes one ResetLagerartikel
                // call per article, with all of that article's serial numbers.
                foreach (var group in auftragsPositionen.Where(pos => pos.Auftragsposition.IstGutscheinDigital).GroupBy(item => item.Artikel.kArtikel))
                {
                    bririLiaList.ResetLagerartikel(group.Key, group.SelectMany(item => item.Seriennummern.Select(seriennummer => seriennummer.Seriennummer)).ToList());
                }
            }
        }

        public void GutscheineAusgeben(IList<IVoucherPosition> voucherPositionen)
        {
            _voucherCloudAusgabeService.OutputVoucher(voucherPositionen);
        }

        public GutscheinAusgabeResult GutscheineAusgeben(LieferscheinKey lieferscheinKey)
        {
            return GutscheineAusgeben(_voucherCloudService.GetVoucherAusgaben(lieferscheinKey));
        }

        public GutscheinAusgabeResult GutscheineAusgeben(VerkaufAuftragKey auftragKey)
        {
            return GutscheineAusgeben(_voucherCloudService.GetVoucherAusgaben(auftragKey));
        }

        public IVoucherPosition CreateVoucherPosition(VerkaufAuftragPositionKey key, decimal anzahlGeliefert, IList<string> gutscheinnummern)
        {
            return _voucherCloudService.CreateVoucherPosition(key, anzahlGeliefert, gutscheinnummern);
        }

        private TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            return func.RunSync();
        }

        private void RunSync(Func<Task> func)
        {
            func.RunSync();
        }

        /// <summary>
        /// An empty list yields KeineGutscheine without calling the output service. Otherwise the
        /// vouchers are output and the result type is None.
        /// </summary>
        private GutscheinAusgabeResult GutscheineAusgeben(IList<IVoucherAusgabe> vouchers)
        {
            if (vouchers.IsEmpty())
            {
                return GutscheinAusgabeResult.CreateResult(GutscheinAusgabeResult.GutscheinAusgabeResultType.KeineGutscheine);
            }

            _voucherCloudAusgabeService.OutputVoucher(vouchers);

            return GutscheinAusgabeResult.CreateResult(GutscheinAusgabeResult.GutscheinAusgabeResultType.None);
        }

        /// <summary>
        /// Returns false when the order has no platform data or its platform key is null or new. It
        /// returns true only when kPlattform equals 7, and such orders are left out of activation.
        /// </summary>
        private bool IstPosAuftrag(AuslieferungAuftrag auftrag, IList<PlattformDatenDbo> plattformDaten)
        {
            var auftragKey = new VerkaufAuftragKey(auftrag.BestellungId);

            var auftragPlattformDaten = plattformDaten.FirstOrDefault(item => item.AuftragKey == auftragKey);
            if (auftragPlattformDaten == null || auftragPlattformDaten.PlattformKey.IsNullOrNew())
            {
                return false;
            }

            return auftragPlattformDaten.PlattformKey.kPlattform == 7;
        }
    }
}
