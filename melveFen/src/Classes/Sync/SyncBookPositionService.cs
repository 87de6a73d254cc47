/*
 * Books delivery positions of an incoming order against warehouse stock. BookPosition pairs each
 * position with a CustomerOrderItem and narrows the article's warehouse receipts by the item's
 * lot-number and best-before delivery details. It then builds per-receipt quantities and hands
 * them to the delivery context's NeuReservieren. For serial-number articles it releases and
 * re-reserves serial numbers chosen or created by GenerateSerialNumbers. Matched order items are
 * kept across calls on one instance and leave that list only through CleanupProcessedItems.
 * DeletePosition deletes lines of an existing order that match no incoming item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Logging.Entries;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using lanvaFen.Logging;
using Newtonsoft.Json;

namespace melveFen.Classes.Sync
{
	internal class SyncBookPositionService
	{
		private readonly int _shopId;
		private readonly IDbConnection _connection;
		private readonly PosLogger _logger;
		/// <summary>
		/// Order items already claimed by a position that is not a child. Each one's
		/// OrderPositionId now holds that position's Id, and these Ids keep the item out of later
		/// matches until CleanupProcessedItems removes it.
		/// </summary>
		private readonly List<CustomerOrderItem> remainingCustomerOrderItems;

		public SyncBookPositionService(int shopId, IDbConnection connection, PosLogger logger)
		{
			_shopId = shopId;
			_connection = connection;
			// Modul is set on the proxy returned by CreateProxy, not on the logger passed in.
			_logger = logger.CreateProxy();
			_logger.Modul = typeof(SyncBookPositionService);
			remainingCustomerOrderItems = new List<CustomerOrderItem>();
		}

		/// <summary>
		/// Reserves the open quantity of one position. The out count reports how many serial-number
		/// records GenerateSerialNumbers created and stays 0 when no serial numbers are handled.
		/// Passed-in warenlagereingänge are kept out of the receipt query and then appended after
		/// the delivery-detail filtering, so stock, place and detail filters never remove them.
		/// </summary>
		public void BookPosition(OrderEntity orderEntity,
			AuslieferungAuftragsposition position,
			AuslieferungAusliefernContext auslieferungContext,
			IList<PosWarehouse> warenlagerplätze,
			out int anzahlErstellterSeriennummern,
			List<cylatroWarenlagereingang> warenlagereingänge = null)
		{
			anzahlErstellterSeriennummern = 0;
			_logger.Debug($"[BookPosition] wird aufgerufen für Artikelnummer {position.Artikelnummer} mit Menge {position.MengeOffen}");
			CustomerOrderItem orderItem;
			// A child position takes the order item whose ProductId is its Parent's ArtikelId,
			// with no quantity check and no claiming, so several children can share one item.
			if (position.IstStücklistenKind)
				orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == position.Parent.ArtikelId);
			else
			{
				// Otherwise the first unclaimed item with the same article and MengeGesamt wins.
				// For example, two items of article 7 with quantity 3 each go to the first two
				// such positions, in list order.
				orderItem = orderEntity.OrderItems
					.Where(item => !remainingCustomerOrderItems.Select(i => i.OrderPositionId).Contains(item.OrderPositionId))
					.FirstOrDefault(item => item.ProductId == position.ArtikelId && item.Quantity == position.MengeGesamt);
				if (orderItem != null)
				{
					// Overwriting OrderPositionId marks the item as claimed in the filter above
					// and lets DeletePosition keep the order line with this Id.
					orderItem.OrderPositionId = position.Id;
					remainingCustomerOrderItems.Add(orderItem);
				}
			}

			var reservierungen = new List<AuslieferungPositionMengePair>();
			var warenlagerDetails = new List<AuslieferungWarenlagerDetail>();

			// Only one reservation pair is built, covering the whole open quantity;
			// warenlagerDetails says where that quantity is taken from.
			reservierungen.Add(new AuslieferungPositionMengePair(position, position.MengeOffen));

			var artikel = new jallaZa(position.ArtikelId);
			auslieferungContext.LadeWarenlagereingänge(position);
			_logger.Debug("[BookPosition] Lade Warenlagereingang");
			// Keeps receipts of this article that still hold stock, lie on one of the given places
			// and are not among the passed-in warenlagereingänge.
			var warenlagereingangArtikel =
				cylatroWarenlagereingangList.FindByArtikel(artikel)
					.Where(item => item.fAnzahlAktuell > 0 && warenlagerplätze.Select(p => p.WarenlagerPlatzId).Contains(item.kWarenLagerPlatz)
					 && (warenlagereingänge == null || !warenlagereingänge.Select(eingang => eingang.kWarenLagerEingang).Contains(item.kWarenLagerEingang)))
					.ToList();

			// When cLagerAktiv is "Y", a warehouse-level detail for the full open quantity goes
			// first. It uses the first place's WarenlagerId, or 0 for an empty list, and
			// receipt-level details follow it in the same list.
			if (artikel.cLagerAktiv.Equals("Y"))
				warenlagerDetails.Add(AuslieferungWarenlagerDetail.CreateForWarenlager(warenlagerplätze.FirstOrDefault()?.WarenlagerId ?? 0, position.MengeOffen));

			// At most one of these lists is filled, by the branch matching the article's flags.
			// The empty ones steer the choice of allocation branch further down.
			var lotNumberDeliveryDetails = new List<OrderItemDeliveryDetails>();
			var bestBeforeDateDeliveryDetails = new List<OrderItemDeliveryDetails>();
			var lotNumberBestbeforeDateDeliveryDetails = new List<OrderItemDeliveryDetails>();

			if (artikel.IstChargenArtikel && artikel.IstMHDArtikel)
			{
				_logger.Debug($"[BookPosition] Artikel ist Charge und MHD behaftet");
				// Without an order item or delivery details no receipt is removed and the lists
				// stay empty.
				if (orderItem?.DeliveryDetails != null)
				{
					lotNumberBestbeforeDateDeliveryDetails = orderItem.DeliveryDetails.Where(item => item.IsLotItemAndBestBeforeItem)
						.ToList();
					// The item may belong to the parent, so details are narrowed to those whose
					// ProductId is this child's ArtikelId.
					if (position.IstStücklistenKind)
					{
						lotNumberBestbeforeDateDeliveryDetails =
							lotNumberBestbeforeDateDeliveryDetails.Where(item => item.ProductId == position.ArtikelId)
								.ToList();
					}

					// A receipt stays only if its lot number and its best-before value each appear
					// among the delivery details. The two need not come from the same detail. Here
					// dMHD is compared by its Date part.
					warenlagereingangArtikel.RemoveAll(we => !lotNumberBestbeforeDateDeliveryDetails.Select(item => item.LotNumber)
						.Contains(we.cChargenNr) || !lotNumberBestbeforeDateDeliveryDetails
						.Where(item => item.BestBeforeDate.HasValue)
						.Select(item => item.BestBeforeDate.Value.Date)
						.Contains(we.dMHD.Date));
				}
			}
			else if (artikel.IstChargenArtikel)
			{
				_logger.Debug($"[BookPosition] Artikel ist Charge");
				if (orderItem?.DeliveryDetails != null)
				{
					lotNumberDeliveryDetails = orderItem.DeliveryDetails.Where(item => item.IsLotItem).ToList();
					if (position.IstStücklistenKind)
						lotNumberDeliveryDetails = lotNumberDeliveryDetails.Where(item => item.ProductId == position.ArtikelId).ToList();

					// Receipts whose cChargenNr matches no detail's LotNumber are dropped.
					warenlagereingangArtikel.RemoveAll(we =>
						!lotNumberDeliveryDetails.Select(item => item.LotNumber)
							.Contains(we.cChargenNr));
				}
			}
			else if (artikel.IstMHDArtikel)
			{
				_logger.Debug($"[BookPosition] Artikel ist MHD behaftet");
				if (orderItem?.DeliveryDetails != null)
				{
					bestBeforeDateDeliveryDetails = orderItem.DeliveryDetails.Where(item => item.IsBestBeforeItem).ToList();
					if (position.IstStücklistenKind)
						bestBeforeDateDeliveryDetails = bestBeforeDateDeliveryDetails.Where(item => item.ProductId == position.ArtikelId).ToList();

					// Details without a BestBeforeDate match nothing, so if none has one, every
					// receipt is removed.
					warenlagereingangArtikel.RemoveAll(we => !bestBeforeDateDeliveryDetails.Where(item => item.BestBeforeDate.HasValue)
						.Select(item => item.BestBeforeDate.Value.Date)
						.Contains(we.dMHD.Date));
				}
			}

			if (warenlagereingänge != null)
			{
				warenlagereingangArtikel.AddRange(warenlagereingänge);
			}

			// Each lot-and-date detail books its Quantity against every receipt it matches, capped
			// per receipt by that receipt's stock. For example, a detail of 5 with matching
			// receipts holding 3 and 4 yields entries of 3 and 4.
			if (artikel.IstMHDArtikel && artikel.IstChargenArtikel && lotNumberBestbeforeDateDeliveryDetails.Any())
			{
				foreach (var deliveryItem in lotNumberBestbeforeDateDeliveryDetails)
				{
					_logger.Debug($"[BookPosition] Artikel ist Charge mit MHD, wir reservieren mit LotNumber: {deliveryItem.LotNumber} und MHD {deliveryItem.BestBeforeDate}");
					var uses = new StringBuilder();
					// A receipt matches only when both the lot number and the date agree.
					foreach (var we in warenlagereingangArtikel.Where(we =>
						         string.Equals(we.cChargenNr, deliveryItem.LotNumber)
						         && (deliveryItem.BestBeforeDate.HasValue && we.dMHD.Date == deliveryItem.BestBeforeDate.Value.Date)))
					{
						var vonKomponenteHinzuBestellt = deliveryItem.Quantity <= (decimal)we.fAnzahlAktuell
							? deliveryItem.Quantity
							: (decimal)we.fAnzahlAktuell;
						uses.Append($"{we.kWarenLagerEingang}: {vonKomponenteHinzuBestellt},");
						warenlagerDetails.Add(
							AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
								vonKomponenteHinzuBestellt));
					}

					if (!string.IsNullOrWhiteSpace(uses.ToString()))
					{
						_logger.Debug($"[BookPosition] WarenLagerEingang Verwendung: {Environment.NewLine}{uses}");
					}
				}
			}
			else if (!artikel.IstMHDArtikel && !artikel.IstChargenArtikel
			         || artikel.IstMHDArtikel && !bestBeforeDateDeliveryDetails.Any()
			         || artikel.IstChargenArtikel && !lotNumberDeliveryDetails.Any())
			{
				// Reached by articles with neither flag and by a flagged article whose list for
				// its flag is empty; a lot-and-date article without details lands here too. Each
				// remaining receipt gets the open quantity capped at its stock, so MengeOffen 4
				// with receipts of 10 and 2 gives 4 and 2.
				var uses = new StringBuilder();
				foreach (var we in warenlagereingangArtikel)
				{
					var vonKomponenteHinzuBestellt = position.MengeOffen <= (decimal)we.fAnzahlAktuell ? position.MengeOffen : (decimal)we.fAnzahlAktuell;
					uses.Append($"{we.kWarenLagerEingang}: {vonKomponenteHinzuBestellt},");
					warenlagerDetails.Add(
						AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
							vonKomponenteHinzuBestellt));
				}

				if (!string.IsNullOrWhiteSpace(uses.ToString()))
				{
					_logger.Debug($"[BookPosition] WarenLagerEingang Verwendung: {Environment.NewLine}{uses}");
				}
			}
			else
			{
				// Only a lot-only article with lot details or a best-before-only article with date
				// details gets here, so just one of the two blocks below runs.
				if (lotNumberDeliveryDetails.Any())
				{
					foreach (var charge in lotNumberDeliveryDetails)
					{
						_logger.Debug("[BookPosition] Artikel ist Charge, wir reservieren mit LotNumber: " + charge.LotNumber);
						var uses = new StringBuilder();
						// Lot numbers are compared by exact string equality, and each receipt
						// receives the smaller of charge.Quantity and its stock.
						foreach (var we in warenlagereingangArtikel.Where(we => string.Equals(we.cChargenNr, charge.LotNumber)))
						{
							var vonKomponenteHinzuBestellt =
								charge.Quantity <= (decimal)we.fAnzahlAktuell ? charge.Quantity : (decimal)we.fAnzahlAktuell;
							uses.Append($"{we.kWarenLagerEingang}: {vonKomponenteHinzuBestellt},");
							warenlagerDetails.Add(
								AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
									vonKomponenteHinzuBestellt));
						}

						if (!string.IsNullOrWhiteSpace(uses.ToString()))
						{
							_logger.Debug($"[BookPosition] WarenLagerEingang Verwendung: {Environment.NewLine}{uses}");
						}
					}
				}

				if (bestBeforeDateDeliveryDetails.Any())
				{
					foreach (var mhd in bestBeforeDateDeliveryDetails)
					{
						_logger.Debug(
							$"[BookPosition] Artikel ist MHD behaftet, wir reservieren mit MHD {mhd.BestBeforeDate}");
						var uses = new StringBuilder();
						// A detail without BestBeforeDate matches no receipt.
						foreach (var we in warenlagereingangArtikel.Where(we =>
							         mhd.BestBeforeDate.HasValue && we.dMHD.Date == mhd.BestBeforeDate.Value.Date))
						{
							var vonKomponenteHinzuBestellt =
								mhd.Quantity <= (decimal)we.fAnzahlAktuell ? mhd.Quantity : (decimal)we.fAnzahlAktuell;
							uses.Append($"{we.kWarenLagerEingang}: {vonKomponenteHinzuBestellt},");
							warenlagerDetails.Add(
								AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
									vonKomponenteHinzuBestellt));
						}

						if (!string.IsNullOrWhiteSpace(uses.ToString()))
						{
							_logger.Debug($"[BookPosition] WarenLagerEingang Verwendung: {Environment.NewLine}{uses}");
						}
					}
				}
			}

			_logger.Debug($"[BookPosition] Wawi NeuReservieren");
			// Warehouse-level and receipt-level details go together with the single reservation
			// pair in one call.
			auslieferungContext.NeuReservieren(reservierungen, warenlagerDetails);

			// Serial numbers are handled only with a matched item, a serial-number article and
			// existing pick list positions. Release comes before reserving the list built by
			// GenerateSerialNumbers.
			if (orderItem != null && artikel.IstSeriennummernartikel && position.Picklistenpositionen.Any())
			{
				_logger.Debug($"[BookPosition] Wawi SeriennummernFreigeben");
				auslieferungContext.SeriennummernFreigeben(position.Picklistenpositionen);
				_logger.Debug($"[BookPosition] Wawi SeriennummernReservieren");
				auslieferungContext.SeriennummernReservieren(position.Picklistenpositionen.ToList(),
					GenerateSerialNumbers(orderItem, artikel, warenlagerplätze, out anzahlErstellterSeriennummern));
			}

			_logger.Debug($"[BookPosition] BookPosition ist beendet");
		}

		/// <summary>
		/// Deletes each line of wawiAuftrag whose kBestellPos equals no incoming item's
		/// OrderPositionId; a null order does nothing.
		/// </summary>
		public void DeletePosition(OrderEntity orderEntity, cylatroBestellung wawiAuftrag)
		{
			if (wawiAuftrag != null)
			{
				foreach (var bestellpos in wawiAuftrag.Positionen.Where(item => !orderEntity.OrderItems.Select(position => position.OrderPositionId).Contains(item.kBestellPos)))
					bestellpos.Delete();
			}
		}

		/// <summary>
		/// Unclaims the items whose OrderPositionId is positionId, so later BookPosition calls can
		/// match them again.
		/// </summary>
		public void CleanupProcessedItems(int positionId)
		{
			remainingCustomerOrderItems.RemoveAll(item => item.OrderPositionId == positionId);
		}

		/// <summary>
		/// Builds the serial numbers for an order item. It starts from the SerialNumber values in
		/// the item's delivery details and tops them up to Quantity with stored numbers and "AUTO"
		/// entries. It then fills or creates empty records, saves the changed ones and returns them
		/// together with the numbers matched directly.
		/// </summary>
		private List<AuslieferungSeriennummer> GenerateSerialNumbers(CustomerOrderItem position,
			jallaZa artikel,
			IList<PosWarehouse> warenlagerplätze,
			out int anzahlErstellterSeriennummern)
		{
			anzahlErstellterSeriennummern = 0;
			_logger.Debug($"[GenerateSerialNumbers] wird aufgerufen für Artikelnummer {artikel.cArtNr}");
			// Only serial numbers in warehouses of the given places are considered.
			var seriennummern = artikel.Seriennummern
				.Where(item => warenlagerplätze.Select(p => p.WarenlagerId).Contains(item.kWarenlager))
				.ToList();

			// Records flagged IstLeer with no pick list position are free slots that can take a
			// number.
			var leereEingelagerteNummern = seriennummern
				.Where(item => item.IstLeer && item.kPicklistePos == 0)
				.ToList();
			// Non-empty records not on a pick list are stored numbers that can be handed out.
			var zugeordneteEingelagerteNummern = seriennummern
				.Where(item => !item.IstLeer && item.kPicklistePos == 0)
				.ToList();
			var firstWarenlagerplatz = warenlagerplätze.FirstOrDefault();

			var orderItemSerialNumbers = position.DeliveryDetails
				?.Select(item => item.SerialNumber)
				.ToList() ?? new List<string>();

			// Example: Quantity 5 with 1 given number and 2 empty slots. This adds 2 "AUTO"
			// entries, then up to 2 stored numbers, and fills any remaining gap with "AUTO".
			if (position.Quantity != orderItemSerialNumbers.Count)
			{
				var calculatedQuantity = (int)(position.Quantity - orderItemSerialNumbers.Count);
				_logger.Debug($"[GenerateSerialNumbers] es sind {calculatedQuantity} weitere Seriennummern zu erstellen");
				var countLeereEingelagerteNummern = Math.Min(calculatedQuantity, leereEingelagerteNummern.Count);
				if (countLeereEingelagerteNummern > 0)
				{
					for (var i = 0; i < countLeereEingelagerteNummern; i++)
						orderItemSerialNumbers.Add("AUTO");
				}

				calculatedQuantity -= countLeereEingelagerteNummern;
				var countZugeordneteEingelagerteNummern = Math.Min(calculatedQuantity, zugeordneteEingelagerteNummern.Count);
				_logger.Debug($"[GenerateSerialNumbers] es sind {countZugeordneteEingelagerteNummern} bereits zugeordneten Seriennummern einzuteilen");
				if (countZugeordneteEingelagerteNummern > 0)
				{
					for (var i = 0; i < countZugeordneteEingelagerteNummern; i++)
					{
						// A stored number already in the list is skipped, and the top-up below
						// adds "AUTO" in its place.
						if (!orderItemSerialNumbers.Contains(zugeordneteEingelagerteNummern[i].cSeriennr))
							orderItemSerialNumbers.Add(zugeordneteEingelagerteNummern[i].cSeriennr);
					}
				}

				if (position.Quantity != orderItemSerialNumbers.Count)
				{
					var remainingQuantity = (int)(position.Quantity - orderItemSerialNumbers.Count);
					for (var i = 0; i < remainingQuantity; i++)
					{
						orderItemSerialNumbers.Add("AUTO");
					}
				}
			}

			// Records named in the list and free of a pick list are matched directly. If they
			// already cover Quantity, nothing is created or saved.
			var zugeordneteSeriennummern = seriennummern
				.Where(sn => orderItemSerialNumbers.Contains(sn.cSeriennr) && sn.kPicklistePos == 0)
				.Select(sn => new AuslieferungSeriennummer(sn, new AuslieferungWarenlagerStandard(sn.Warenlager)))
				.ToList();

			_logger.Debug($"[GenerateSerialNumbers] Es wurden {zugeordneteSeriennummern.Count} von {position.Quantity} zugeordnet");
			if (zugeordneteSeriennummern.Count == position.Quantity)
				return zugeordneteSeriennummern;

			// Every list entry left unmatched, including each "AUTO", needs an empty slot.
			var autoNumbers = orderItemSerialNumbers.Where(item => !zugeordneteSeriennummern.Select(nummer => nummer.Seriennummer).Contains(item)).ToList();

			// This is usually 0 because the list was padded to Quantity above. It is negative when
			// the delivery details name more numbers than Quantity.
			var calculatedPositionQuantity = (int)position.Quantity - orderItemSerialNumbers.Count;
			if (leereEingelagerteNummern.Count < autoNumbers.Count ||
			    calculatedPositionQuantity > 0)
			{
				// Example: 3 unmatched entries, 1 empty slot and no shortfall give 2 new records;
				// this count is also the out value.
				var neuAnzulegendeNummern = autoNumbers.Count - leereEingelagerteNummern.Count + calculatedPositionQuantity;
				anzahlErstellterSeriennummern = neuAnzulegendeNummern;
				_logger.Debug($"[GenerateSerialNumbers] Es müssen noch {neuAnzulegendeNummern} Eingelagerte Seriennummern hinzugefügt werden");
				leereEingelagerteNummern.AddRange(GenerateUnarchivedSerialNumber(neuAnzulegendeNummern,
					position.ProductId,
					firstWarenlagerplatz));
			}

			// Each entry writes its text into the first slot still flagged IstLeer, and an entry
			// with no such slot is skipped.
			foreach (var item in autoNumbers)
			{
				var lagerartikel = leereEingelagerteNummern.FirstOrDefault(element => element.IstLeer);
				if (lagerartikel != null)
				{
					_logger.Debug($"[GenerateSerialNumbers] es wird die Seriennummer {item} zugeordnet");
					lagerartikel.cSeriennr = item;
				}
			}

			// Only IsDirty records are written, in one CreateOrUpdate through
			// DbConnectionManager.Current rather than the _connection field.
			var changedSerialNumbers = leereEingelagerteNummern.Where(item => item.IsDirty).ToList();
			DbConnectionManager.Current.GetDbConnection().CreateOrUpdate(changedSerialNumbers);

			// Groups the saved records by kWarenLager, pairing each warehouse id with an
			// AuslieferungWarenlagerStandard built from the first record of its group.
			var auslieferungWarenlager = changedSerialNumbers.GroupBy(item => item.Warenlager.kWarenLager)
				.Select(item => new { kWarenlager = item.First().Warenlager.kWarenLager, Warenlager = new AuslieferungWarenlagerStandard(item.First().Warenlager)});

			// The saved records are appended to the directly matched ones, so the result holds
			// both kinds.
			zugeordneteSeriennummern.AddRange(changedSerialNumbers.Select(sn => new AuslieferungSeriennummer(sn, auslieferungWarenlager.First(item => item.kWarenlager == sn.Warenlager.kWarenLager).Warenlager)));

			_logger.Debug("[GenerateSerialNumbers] GenerateSerialNumbers ist beendet");

			return zugeordneteSeriennummern;
		}

		/// <summary>
		/// Lazily yields new records with cSeriennr "AUTO" for the article, placed in the given
		/// place's WarenlagerId or in 1 when none is given. They are built only when AddRange
		/// enumerates them.
		/// </summary>
		private IEnumerable<bririLia> GenerateUnarchivedSerialNumber(int anzahlZuErstellen,
			int artikelId,
			PosWarehouse warenlagerplatz)
		{
			_logger.Debug($"[GenerateUnarchivedSerialNumber] es werden {anzahlZuErstellen} Seriennummern mit {artikelId} und Warenlagerplatz {warenlagerplatz?.WarenlagerId ?? 1} angelegt");
			for (var i = 0; i < anzahlZuErstellen; ++i)
			{
				var warenlagerartikel = new bririLia();
				warenlagerartikel.kArtikel = artikelId;
				warenlagerartikel.cSeriennr = "AUTO";
				warenlagerartikel.kWarenlager = warenlagerplatz?.WarenlagerId ?? 1;
				yield return warenlagerartikel;
			}
		}
	}
}
