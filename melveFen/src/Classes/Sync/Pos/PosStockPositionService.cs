/*
 * Books stock receipts from point-of-sale orders: return lines become receipts of type Retoure,
 * and shortfalls on delivery positions become correction receipts. Each receipt goes through
 * BucheWarenlagereingang. WareneingängeBuchen walks the return lines and picks a booking shape:
 * bill-of-materials components, lot, best-before or serial tracking, or a plain quantity.
 * FehlbestandEinbuchen matches each delivery position to its order item and derives the missing
 * lot and date quantities from delivery details and pick positions. It then books them and rebooks
 * the position through the book-position service, up to three times.
 * BucheBestandFürÜberverkaufbareGutscheine books voucher stock and writes placeholder serial rows
 * through the shared connection.
 */
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Database;
using CYLATRO.Database.Entities.WMS;
using CYLATRO.Database.Repositories.WMS;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Entities;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Repositories;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Warenlagerverwaltung.Core.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace melveFen.Classes.Sync.Pos
{
	/// <summary>
	/// Each instance is bound to one shop id, one connection and one book-position service; the
	/// connection also backs the voucher repository created in the constructor and the
	/// serial-number writes.
	/// </summary>
	internal class PosStockPositionService
	{
		private readonly int _shopId;

		private readonly PosBookPositionService _bookPositionService;

		private readonly PosLogger _logger;

		private IDbConnection _connection;

		private readonly PosProductVoucherRepository _posProductVoucherRepository;

		/// <summary>
		/// Used as the lot number of correction lines and as the prefix of generated serial
		/// numbers; WareneingängeBuchen writes the same text as a literal, so both spellings must
		/// change together.
		/// </summary>
		private const string BuchungsHinweis = "#CYLATRO-Korrekturbuchung#";

		public PosStockPositionService(int shopId, PosBookPositionService bookPositionService, IDbConnection connection, PosLogger logger)
		{
			_shopId = shopId;
			_bookPositionService = bookPositionService;
			_connection = connection;
			// Modul is set on the proxy returned here, not on the logger instance passed in by the
			// caller.
			_logger = logger.CreateProxy();
			_logger.Modul = typeof(PosStockPositionService);
			_posProductVoucherRepository = new PosProductVoucherRepository(connection);
		}

		/// <summary>
		/// Books returned goods back into stock; only lines with IsReturn above zero are handled,
		/// and with no such line the method only writes its start and end log entries.
		/// </summary>
		public void WareneingängeBuchen(List<CustomerOrderItem> orderEntityOrderItems, string auftragsnummer)
		{
			_logger.DebugStartStopwatch("Start Wareneingänge buchen");

			if (orderEntityOrderItems.Any((CustomerOrderItem item) => item.IsReturn > 0))
			{
				// The order number is embedded in the remark of every receipt booked for this
				// call.
				string bemerkung = $"Korrekturbuchung durch Kasse (Auftrag {auftragsnummer})";

				// This service gets its connection from DbConnectionManager.Current rather than
				// from the connection held in _connection.
				PosWarehouseService posWarehouseService = new PosWarehouseService(
					DbConnectionManager.Current.GetDbConnection(),
					_shopId,
					_logger);

				// The return location is looked up once per call and reused for every return line
				// and component.
				PosWarehouse posWarehouse = posWarehouseService.FindeWarenlagerFürRetoure();

				_logger.Debug($"WarenlagerPlatzId: {posWarehouse.WarenlagerPlatzId}");

				foreach (CustomerOrderItem customerOrderItem in orderEntityOrderItems.Where((CustomerOrderItem item) => item.IsReturn > 0))
				{
					// Only the first match for the SKU is used; when nothing matches, the line
					// falls to the warning for a missing SKU.
					jallaZa artikel = jallaZaList.FindByArtNr(customerOrderItem.Sku).FirstOrDefault();

					// A quantity of zero or below skips all booking and reaches the
					// negative-quantity warning; a fractional positive quantity such as 0.5 is
					// still booked.
					if (artikel != null && customerOrderItem.Quantity > 0m)
					{
						_logger.Debug($"Bearbeite Artikel {artikel.cArtNr} mit der Menge {customerOrderItem.Quantity}");

						// For a bill of materials the parent itself gets no receipt; each
						// stock-managed component with a positive count is booked instead.
						if (artikel.IstStückliste)
						{
							_logger.Debug(artikel.cArtNr + " ist Stückliste");

							// Components with fAnzahl of zero or below, or whose Artikel is not
							// stock-managed, are skipped.
							foreach (cylatroStueckliste komponente in cylatroStuecklisteList.FindByStueckliste(artikel.kStueckliste).Where((cylatroStueckliste k) => k.fAnzahl > 0.0 && k.Artikel.IstLagerartikel))
							{
								// Delivery details for a component are looked up only on the
								// current return line.
								IEnumerable<OrderItemDeliveryDetails> positionen = (customerOrderItem.DeliveryDetails ?? new List<OrderItemDeliveryDetails>()).Where((OrderItemDeliveryDetails option) => option.ProductId == komponente.kArtikel);

								// The logged quantity is line quantity times component count, e.g.
								// 2 returned sets with 3 pieces each log 6.
								_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für Komponente {komponente.Artikel.cArtNr} mit der Menge {(double)customerOrderItem.Quantity * komponente.fAnzahl}");

								// Tracked components are booked once per matching delivery detail
								// with its absolute quantity, so a component with no matching
								// details gets no receipt and there is no top-up to the line
								// quantity.
								if (komponente.Artikel.IstMHDArtikel && komponente.Artikel.IstChargenArtikel)
								{
									foreach (OrderItemDeliveryDetails orderItemDeliveryDetails in positionen.Where((OrderItemDeliveryDetails item) => item.IsLotItemAndBestBeforeItem))
									{
										// A missing best-before date falls back to today, and a
										// missing lot falls back to the correction marker.
										BucheWarenlagereingang(komponente.kArtikel, Math.Abs(orderItemDeliveryDetails.Quantity), posWarehouse, orderItemDeliveryDetails.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), orderItemDeliveryDetails.LotNumber ?? "#CYLATRO-Korrekturbuchung#", bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
									}
								}
								else if (komponente.Artikel.IstChargenArtikel)
								{
									foreach (OrderItemDeliveryDetails orderItemDeliveryDetails2 in positionen.Where((OrderItemDeliveryDetails item) => item.IsLotItem))
									{
										// The lot number is passed through as received, without
										// the marker fallback used for lot-and-date components.
										BucheWarenlagereingang(komponente.kArtikel, Math.Abs(orderItemDeliveryDetails2.Quantity), posWarehouse, null, orderItemDeliveryDetails2.LotNumber, bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
									}
								}
								else if (komponente.Artikel.IstMHDArtikel)
								{
									foreach (OrderItemDeliveryDetails orderItemDeliveryDetails3 in positionen.Where((OrderItemDeliveryDetails item) => item.IsBestBeforeItem))
									{
										BucheWarenlagereingang(komponente.kArtikel, Math.Abs(orderItemDeliveryDetails3.Quantity), posWarehouse, orderItemDeliveryDetails3.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), null, bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
									}
								}
								else
								{
									// Untracked components book line quantity times count, e.g. 2
									// × 1.5 = 3.
									BucheWarenlagereingang(komponente.kArtikel, customerOrderItem.Quantity * (decimal)komponente.fAnzahl, posWarehouse, null, null, bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
								}
							}
						}
						else
						{
							// Variation parents are only logged; their stock is not booked here.
							if (!artikel.IstVariationsKombiVater)
							{
								// Items that are not stock-managed get neither serials nor a
								// receipt.
								if (artikel.IstLagerartikel)
								{
									// Serial numbers are written first; the receipt for the same
									// quantity is still booked by one of the branches below,
									// because this is not an else-if chain.
									if (artikel.IstSeriennummernartikel)
									{
										SeriennummernBuchen(artikel, customerOrderItem, posWarehouse.WarenlagerPlatzId);
									}

									if (artikel.IstMHDArtikel && artikel.IstChargenArtikel)
									{
										// num sums the absolute quantities booked from delivery
										// details, so the remainder can be topped up. Example:
										// quantity 5 with details of 2 and 1 books 3 here and 2 as
										// a correction below.
										decimal num = 0m;
										_logger.Debug(artikel.cArtNr + " ist Chargen- und MHD-Artikel");

										if (customerOrderItem.DeliveryDetails != null)
										{
											foreach (OrderItemDeliveryDetails orderItemDeliveryDetails4 in customerOrderItem.DeliveryDetails.Where((OrderItemDeliveryDetails item) => item.IsLotItemAndBestBeforeItem))
											{
												num += Math.Abs(orderItemDeliveryDetails4.Quantity);
												_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für Chargen-MHD-Komponente {artikel.cArtNr} mit der Menge {(double)Math.Abs(orderItemDeliveryDetails4.Quantity)}");
												BucheWarenlagereingang(artikel.kArtikel, Math.Abs(orderItemDeliveryDetails4.Quantity), posWarehouse, orderItemDeliveryDetails4.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), orderItemDeliveryDetails4.LotNumber ?? "#CYLATRO-Korrekturbuchung#", bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
											}
										}

										// The top-up uses today's date and the marker lot; if the
										// details already reach or exceed the quantity, nothing
										// more is booked.
										if (num < customerOrderItem.Quantity)
										{
											_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für Chargen-MHD-Komponente {artikel.cArtNr} mit der Menge {(double)customerOrderItem.Quantity}. Chargen-MHD wurde nicht empfangen");
											BucheWarenlagereingang(artikel.kArtikel, customerOrderItem.Quantity - num, posWarehouse, DateTime.Now.ToShortDateString(), "#CYLATRO-Korrekturbuchung#", bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
										}
									}
									else if (artikel.IstMHDArtikel)
									{
										// Same sum-then-top-up scheme as the lot-and-date case,
										// keyed on best-before details only.
										decimal num2 = 0m;
										_logger.Debug(artikel.cArtNr + " ist MHD-Artikel");

										if (customerOrderItem.DeliveryDetails != null)
										{
											foreach (OrderItemDeliveryDetails orderItemDeliveryDetails5 in customerOrderItem.DeliveryDetails.Where((OrderItemDeliveryDetails item) => item.IsBestBeforeItem))
											{
												num2 += Math.Abs(orderItemDeliveryDetails5.Quantity);
												_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für MHD-Komponente {artikel.cArtNr} mit der Menge {(double)Math.Abs(orderItemDeliveryDetails5.Quantity)}");
												BucheWarenlagereingang(artikel.kArtikel, Math.Abs(orderItemDeliveryDetails5.Quantity), posWarehouse, orderItemDeliveryDetails5.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), null, bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
											}
										}

										if (num2 < customerOrderItem.Quantity)
										{
											_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für MHD-Komponente {artikel.cArtNr} mit der Menge {(double)customerOrderItem.Quantity}. MHD wurde nicht empfangen");
											// The missing remainder is booked with today's date as
											// best-before.
											BucheWarenlagereingang(artikel.kArtikel, customerOrderItem.Quantity - num2, posWarehouse, DateTime.Now.ToShortDateString(), null, bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
										}
									}
									else if (artikel.IstChargenArtikel)
									{
										// Same scheme for lot-only items; a detail without a lot
										// number is booked under the marker.
										decimal num3 = 0m;
										_logger.Debug(artikel.cArtNr + " ist Chargen-Artikel");

										if (customerOrderItem.DeliveryDetails != null)
										{
											foreach (OrderItemDeliveryDetails orderItemDeliveryDetails6 in customerOrderItem.DeliveryDetails.Where((OrderItemDeliveryDetails item) => item.IsLotItem))
											{
												num3 += Math.Abs(orderItemDeliveryDetails6.Quantity);
												_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für Chargen-Komponente {artikel.cArtNr} mit der Menge {(double)Math.Abs(orderItemDeliveryDetails6.Quantity)}");
												BucheWarenlagereingang(artikel.kArtikel, Math.Abs(orderItemDeliveryDetails6.Quantity), posWarehouse, null, orderItemDeliveryDetails6.LotNumber ?? "#CYLATRO-Korrekturbuchung#", bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
											}
										}

										if (num3 < customerOrderItem.Quantity)
										{
											_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für Chargen-Komponente {artikel.cArtNr} mit der Menge {(double)customerOrderItem.Quantity}. Chargen wurde nicht empfangen");
											// The remainder goes under the marker lot with no
											// date.
											BucheWarenlagereingang(artikel.kArtikel, customerOrderItem.Quantity - num3, posWarehouse, null, "#CYLATRO-Korrekturbuchung#", bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
										}
									}
									else
									{
										// Plain stock items book the full line quantity in one
										// receipt.
										_logger.Debug($"Erzeuge Wareneingang/Korrekturbuchung für Komponente {artikel.cArtNr} mit der Menge {(double)customerOrderItem.Quantity}");
										BucheWarenlagereingang(artikel.kArtikel, customerOrderItem.Quantity, posWarehouse, null, null, bemerkung, cylatroBuchungsartBase.Buchungsart.Retoure);
									}
								}
							}
							else if (artikel.IstVariationsKombiVater)
							{
								_logger.Debug("Artikel ist ein Variationskombi Vater");
							}
						}
					}
					else if (artikel == null)
					{
						_logger.Warning("Artikel mit der SKU " + customerOrderItem.Sku + " nicht gefunden");
					}
					else if (customerOrderItem.Quantity < 1m)
					{
						// This branch is only reached with a found item, so it covers quantities
						// of zero or below.
						_logger.Warning($"Artikel/Retoure {artikel.cArtNr} wurde mit einer negative Menge {customerOrderItem.Quantity} übergeben");
					}
				}
			}

			_logger.DebugEndStopwatch("Ende von Wareneingänge buchen");
		}

		/// <summary>
		/// Books correction receipts so that each delivery position in the context can be fully
		/// picked. Only the first order in the context is processed. With vouchersOnly set, only
		/// digital voucher positions are handled. Bill-of-materials parents are always skipped. The
		/// order item and its DeliveryDetails are changed in place.
		/// </summary>
		public void FehlbestandEinbuchen(AuslieferungAusliefernContext auslieferungContext, OrderEntity orderEntity, IList<PosWarehouse> warenlagerplätze, int anzahlErstellterSeriennummern, IReadOnlyDictionary<cylatroAuftragposition, melveFen.Classes.Auftragsimport.Models.CustomerOrderItem> itemsTranslationTable, bool vouchersOnly = false)
		{
			_logger.Debug("Start FehlbestandEinbuchen");

			string bemerkung = "Korrekturbuchung erstellt durch POS-Abgleich";

			AuslieferungAuftrag auslieferungAuftrag = auslieferungContext.Aufträge.FirstOrDefault();

			if (auslieferungAuftrag == null)
			{
				_logger.Debug("Auslieferungscontext enthält keine Aufträge");
				// Without an order there are no positions to correct, so nothing is booked.
				return;
			}

			// Built lazily on the first handled position from all article ids in the order, then
			// reused for the rest.
			IList<jallaZa> variationsartikelLookup = null;

			// Parents are excluded because their children carry the stock; the vouchersOnly clause
			// admits everything when the flag is off.
			foreach (AuslieferungAuftragsposition position in auslieferungAuftrag.Positionen.Where(item => !item.IstStücklistenVater && ((vouchersOnly && item.IstGutscheinDigital) || !vouchersOnly)))
			{
				// Shortfall is open quantity minus picked quantity, computed before the position
				// may be skipped.
				decimal fehlbestand = GetFehlbestand(position);

				if (variationsartikelLookup == null)
				{
					variationsartikelLookup = jallaZaList.FindByArtikel(auslieferungAuftrag.Positionen.Select(item => item.ArtikelId).Distinct());
				}

				// Skips positions whose article is missing from the lookup or has cLagerAktiv "N":
				// a null result gives null != false, true; "N" gives true != false, true; any
				// other value gives false and the position is processed.
				if (variationsartikelLookup.FirstOrDefault(item => item.kArtikel == position.ArtikelId)?.cLagerAktiv.Equals("N") != false)
					continue;

				cylatroAuftragposition stücklistenvaterPos = null;
				// For a bill-of-materials child the parent position is loaded, because the order
				// item is matched through the parent.
				if (position.IstStücklistenKind)
				{
					stücklistenvaterPos = new cylatroAuftragposition(position.Id).Auftragstueckliste;
				}

				int anzahlVersuche = 0;

				_logger.Debug($"Artikel {position.Artikelnummer} hat einen Fehlbestand von {fehlbestand}");

				// These three lists are filled by the matching step below and consumed by the
				// first pass of the booking loop.
				var chargennummernAnzahl = new List<Tuple<string, decimal>>();
				var mhdAnzahl = new List<Tuple<DateTime, decimal>>();
				var fehlbestandsLotNumbersAndBestBefore = new List<OrderItemDeliveryDetails>();

				CustomerOrderItem orderItem;

				// When the product occurs on several order items, ProductId alone is ambiguous, so
				// matching goes through the translation table's ExternalId instead.
				if (orderEntity.OrderItems.Count(item => item.ProductId == position.ArtikelId) > 1)
				{
					if (stücklistenvaterPos != null && stücklistenvaterPos.kArtikel > 0 && position.IstStücklistenKind)
					{
						_logger.Debug($"Stücklistenvater {stücklistenvaterPos.cArtNr} zu Artikel {position.Artikelnummer} ermittelt. Artikel {position.Artikelnummer} mehrfach in Auftrag vorhanden");
						// The translation table is searched by the parent's kBestellPos to find
						// the imported item, and its ExternalId selects the order item.
						var translatedOrderItem = itemsTranslationTable.FirstOrDefault(item => item.Key.kBestellPos == stücklistenvaterPos.kBestellPos).Value;
						orderItem = orderEntity.OrderItems.FirstOrDefault(item => translatedOrderItem.ExternalId == item.ExternalId);
					}
					else
					{
						// A position without a parent is looked up in the translation table by its
						// own Id as kBestellPos.
						orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ExternalId == itemsTranslationTable.FirstOrDefault(element => element.Key.kBestellPos == position.Id).Value.ExternalId);
					}
				}
				else
				{
					if (stücklistenvaterPos != null && stücklistenvaterPos.kArtikel > 0 && position.IstStücklistenKind)
					{
						_logger.Debug($"Stücklistenvater {stücklistenvaterPos.cArtNr} zu Artikel {position.Artikelnummer} ermittelt");
						var translatedOrderItem = itemsTranslationTable.FirstOrDefault(item => item.Key.kBestellPos == stücklistenvaterPos.kBestellPos).Value;
						// An ExternalId of 0 does not identify an item, so the parent's article id
						// is used instead.
						orderItem = translatedOrderItem.ExternalId != 0
							? orderEntity.OrderItems.FirstOrDefault(item => translatedOrderItem.ExternalId == item.ExternalId)
							: orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == stücklistenvaterPos.kArtikel);
					}
					else
					{
						// With a single occurrence the product id identifies the order item
						// directly.
						orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == position.ArtikelId);
					}
				}

				// Without a matching order item the lot and date lists stay empty, so tracked
				// items book no receipts in the loop, though BookPosition is still called while a
				// shortfall remains.
				if (orderItem != null)
				{
					_logger.Debug("OrderItem " + orderItem.Sku + " gefunden");

					if (position.IstMhdArtikel && position.IstChargenartikel)
					{
						// Loads the receipts behind the pick positions, so picked quantities can
						// be matched by lot and date.
						var wareneingänge = cylatroWarenlagereingangList.FindByWarenlagereingänge(position.Picklistenpositionen.Select(item => item.WarenlagereingangId));
						var quatityDetails = orderItem.DeliveryDetails?.Where(item => item.IsLotItemAndBestBeforeItem).ToList();

						if (quatityDetails != null && quatityDetails.Any())
						{
							foreach (var deliveryDetailItem in quatityDetails)
							{
								// Sums pick quantities whose receipt has this detail's lot and the
								// same calendar date. Example: a detail of 5 for lot A with date
								// X, against picks of 3 from A/X receipts, leaves a rest of 2.
								var picklistenposition = position.Picklistenpositionen.Where(item => wareneingänge
									.Select(element => element.kWarenLagerEingang).Contains(item.WarenlagereingangId)
									&& wareneingänge.Where(eingang => eingang.dMHD.Date.Equals(deliveryDetailItem.BestBeforeDate?.Date) && eingang.cChargenNr.Equals(deliveryDetailItem.LotNumber)).Select(element => element.kWarenLagerEingang).Contains(item.WarenlagereingangId))
									.Sum(item => item.Menge);

								var restQuantity = deliveryDetailItem.Quantity - picklistenposition;

								if (restQuantity > 0m)
								{
									// A rest without a best-before date is not collected, so it is
									// not booked as a lot-and-date receipt.
									if (deliveryDetailItem.BestBeforeDate.HasValue)
									{
										fehlbestandsLotNumbersAndBestBefore.Add(new OrderItemDeliveryDetails()
										{
											ProductId = position.ArtikelId,
											BestBeforeDate = deliveryDetailItem.BestBeforeDate,
											LotNumber = deliveryDetailItem.LotNumber,
											Quantity = restQuantity,
										});
									}
								}
								_logger.Debug($"MHD {deliveryDetailItem.BestBeforeDate}, Menge {restQuantity}");
							}

							// If the details do not add up to the order quantity, the difference
							// is added as a correction line; e.g. order 10 with details of 8 adds
							// 2, and details above the order quantity give a negative line.
							var picklistenPositionSum = quatityDetails.Sum(item => item.Quantity);
							if (picklistenPositionSum != orderItem.Quantity)
							{
								AddLotNumberBestBeforeDateKorrektur(orderItem, orderItem.Quantity - picklistenPositionSum ,position.ArtikelId, fehlbestandsLotNumbersAndBestBefore);
							}
						}
						else
						{
							// Without usable details, the details are rebuilt from the picked
							// receipts, grouped by exact date and lot. They are appended to the
							// order item, and then the whole shortfall is added as one correction
							// line.
							var orderItemDeliveryDetails = new List<OrderItemDeliveryDetails>();

							foreach (var picklistenposition in position.Picklistenpositionen)
							{
								var wareneingangFürPickpos = wareneingänge.FirstOrDefault(item => item.kWarenLagerEingang == picklistenposition.WarenlagereingangId);
								if (wareneingangFürPickpos != null)
								{
									// The date comparison here is on the full DateTime, unlike the
									// calendar-date match used when details exist.
									var lotNumberMhd = orderItemDeliveryDetails.FirstOrDefault(item => item.BestBeforeDate.Equals(wareneingangFürPickpos.dMHD) && string.Equals(item.LotNumber, wareneingangFürPickpos.cChargenNr));
									if (lotNumberMhd == null)
									{
										orderItemDeliveryDetails.Add(new OrderItemDeliveryDetails()
										{
											ProductId = position.ArtikelId,
											BestBeforeDate = wareneingangFürPickpos.dMHD,
											LotNumber = wareneingangFürPickpos.cChargenNr,
											Quantity = picklistenposition.Menge,
										});
									}
									else
									{
										lotNumberMhd.Quantity += picklistenposition.Menge;
									}
								}
							}

							if (orderItem.DeliveryDetails == null)
							{
								orderItem.DeliveryDetails = new List<OrderItemDeliveryDetails>();
							}
							orderItem.DeliveryDetails.AddRange(orderItemDeliveryDetails);

							// Called even when the shortfall is zero or negative, so a line with
							// that quantity is still added.
							AddLotNumberBestBeforeDateKorrektur(orderItem, fehlbestand, position.ArtikelId, fehlbestandsLotNumbersAndBestBefore);
						}
					}
					else if (position.IstMhdArtikel)
					{
						// Same derivation as the lot-and-date case, matching receipts on the
						// best-before calendar date only.
						var wareneingänge = cylatroWarenlagereingangList.FindByWarenlagereingänge(position.Picklistenpositionen.Select(item => item.WarenlagereingangId));
						var quatityDetails = orderItem.DeliveryDetails?.Where(item => item.IsBestBeforeItem).ToList();

						if (quatityDetails != null && quatityDetails.Any())
						{
							foreach (var bestBeforeDate in quatityDetails)
							{
								var picklistenposition = position.Picklistenpositionen.Where(item => wareneingänge
									.Select(element => element.kWarenLagerEingang).Contains(item.WarenlagereingangId)
									&& wareneingänge.Where(eingang => eingang.dMHD.Date.Equals(bestBeforeDate.BestBeforeDate?.Date)).Select(element => element.kWarenLagerEingang).Contains(item.WarenlagereingangId))
									.Sum(item => item.Menge);

								var restQuantity = bestBeforeDate.Quantity - picklistenposition;

								if (restQuantity > 0m)
								{
									if (bestBeforeDate.BestBeforeDate.HasValue)
									{
										// Only positive rests with a date are kept for booking in
										// the loop.
										mhdAnzahl.Add(new Tuple<DateTime, decimal>(bestBeforeDate.BestBeforeDate.Value, restQuantity));
									}
								}
								_logger.Debug($"MHD {bestBeforeDate.BestBeforeDate}, Menge {restQuantity}");
							}

							var picklistenPositionSum = quatityDetails.Sum(item => item.Quantity);
							if (picklistenPositionSum != orderItem.Quantity)
							{
								// The difference between order quantity and detail total goes into
								// mhdAnzahl with today's date.
								AddBestBeforeDateKorrektur(orderItem, orderItem.Quantity - picklistenPositionSum, position.ArtikelId, mhdAnzahl);
							}
						}
						else
						{
							var orderItemDeliveryDetails = new List<OrderItemDeliveryDetails>();

							foreach (var picklistenposition in position.Picklistenpositionen)
							{
								var wareneingangFürPickpos = wareneingänge.FirstOrDefault(item => item.kWarenLagerEingang == picklistenposition.WarenlagereingangId);
								if (wareneingangFürPickpos != null)
								{
									// Picked receipts are grouped by best-before date alone.
									var mhd = orderItemDeliveryDetails.FirstOrDefault(item => item.BestBeforeDate.Equals(wareneingangFürPickpos.dMHD));
									if (mhd == null)
									{
										orderItemDeliveryDetails.Add(new OrderItemDeliveryDetails()
										{
											ProductId = position.ArtikelId,
											BestBeforeDate = wareneingangFürPickpos.dMHD,
											Quantity = picklistenposition.Menge,
										});
									}
									else
									{
										mhd.Quantity += picklistenposition.Menge;
									}
								}
							}

							if (orderItem.DeliveryDetails == null)
							{
								orderItem.DeliveryDetails = new List<OrderItemDeliveryDetails>();
							}
							orderItem.DeliveryDetails.AddRange(orderItemDeliveryDetails);

							// The whole shortfall is queued with today's date once the rebuilt
							// details are appended.
							AddBestBeforeDateKorrektur(orderItem, fehlbestand, position.ArtikelId, mhdAnzahl);
						}
					}
					else if (position.IstChargenartikel)
					{
						// Same derivation for lot-only items, matching receipts on lot number.
						var wareneingänge = cylatroWarenlagereingangList.FindByWarenlagereingänge(position.Picklistenpositionen.Select(item => item.WarenlagereingangId));
						var chargenDetails = orderItem.DeliveryDetails?.Where(item => item.IsLotItem).ToList();

						if (chargenDetails != null && chargenDetails.Any())
						{
							foreach (var lotNumber in chargenDetails)
							{
								var picklistenposition = position.Picklistenpositionen.Where(item => wareneingänge
									.Select(element => element.kWarenLagerEingang).Contains(item.WarenlagereingangId)
									&& wareneingänge.Where(eingang => eingang.cChargenNr.Equals(lotNumber.LotNumber)).Select(element => element.kWarenLagerEingang).Contains(item.WarenlagereingangId))
									.Sum(item => item.Menge);

								var restQuantity = lotNumber.Quantity - picklistenposition;

								if (restQuantity > 0m)
								{
									// Unlike the date cases, every positive rest is kept, since a
									// lot needs no further value.
									chargennummernAnzahl.Add(new Tuple<string, decimal>(lotNumber.LotNumber, restQuantity));
								}
								_logger.Debug($"Chargennummer {lotNumber.LotNumber}, Menge {restQuantity}");
							}

							var picklistenPositionSum = chargenDetails.Sum(item => item.Quantity);
							if (picklistenPositionSum != orderItem.Quantity)
							{
								AddChargennummerKorrektur(orderItem, orderItem.Quantity - picklistenPositionSum, position.ArtikelId, chargennummernAnzahl);
							}
						}
						else
						{
							var orderItemDeliveryDetails = new List<OrderItemDeliveryDetails>();

							foreach (var picklistenposition in position.Picklistenpositionen)
							{
								var wareneingangFürPickpos = wareneingänge.FirstOrDefault(item => item.kWarenLagerEingang == picklistenposition.WarenlagereingangId);
								if (wareneingangFürPickpos != null)
								{
									// Picked receipts are grouped by lot number alone.
									var lotNumber = orderItemDeliveryDetails.FirstOrDefault(item => item.LotNumber.Equals(wareneingangFürPickpos.cChargenNr));
									if (lotNumber == null)
									{
										orderItemDeliveryDetails.Add(new OrderItemDeliveryDetails()
										{
											ProductId = position.ArtikelId,
											LotNumber = wareneingangFürPickpos.cChargenNr,
											Quantity = picklistenposition.Menge,
										});
									}
									else
									{
										lotNumber.Quantity += picklistenposition.Menge;
									}
								}
							}

							if (orderItem.DeliveryDetails == null)
							{
								orderItem.DeliveryDetails = new List<OrderItemDeliveryDetails>();
							}
							orderItem.DeliveryDetails.AddRange(orderItemDeliveryDetails);

							// The whole shortfall is queued under the marker lot.
							AddChargennummerKorrektur(orderItem, fehlbestand, position.ArtikelId, chargennummernAnzahl);
						}
					}

					// A serial-number position with no open shortfall takes the count of serials
					// created earlier, so the loop books that many units.
					if (position.IstSeriennummernartikel && fehlbestand == decimal.Zero)
					{
						fehlbestand = anzahlErstellterSeriennummern;
					}
				}

				// Each pass books receipts, rebooks the position and then recomputes the
				// shortfall. The loop stops once nothing is missing, after three attempts, or when
				// no storage location exists. Without the cap, a position that never becomes fully
				// picked would loop forever. The lot and date lines are booked in the first pass only.
				while (fehlbestand > 0m && anzahlVersuche < 3)
				{
					if (fehlbestand > 0m)
					{
						// Processed items for this position are cleared before each new receipt
						// and rebooking.
						_bookPositionService.CleanupProcessedItems(position.Id);
					}

					_logger.Debug($"Debug: Fehlbestand {fehlbestand} und Versuch {anzahlVersuche}");

					// Only the first location in the list is ever used; an empty list ends the
					// loop without booking.
					var warenlagerplatz = warenlagerplätze.FirstOrDefault();

					if (warenlagerplatz == null)
					{
						_logger.Debug($"Kein Warenlagerplatz gefunden");
						break;
					}
					else
					{

						_logger.Debug($"Erzeuge Wareneingang {position.Artikelnummer} mit der Menge {(double)fehlbestand}. WarenlagerPlatzId {warenlagerplatz.WarenlagerPlatzId}");
						// The current stock is read only to be written into the booking log.
						var bestand = new jallaZa(position.ArtikelId).Bestand;
						var wareneingaenge = new List<cylatroWarenlagereingang>();

						// The branch mirrors the matching step: tracked items book the queued lot
						// and date rests, and plain items book the whole shortfall.
						if (position.IstChargenartikel && position.IstMhdArtikel)
						{
							foreach (var item in fehlbestandsLotNumbersAndBestBefore)
							{
								zenreNo.Log(
									$"CYLATRO-POS-Fehlbestandsbuchung: kArtikel: {position.ArtikelId} | Ordermenge: {position.MengeGesamt} | Ordermenge (offen): {position.MengeOffen} | Bestand: {bestand.fLagerbestand} | Fehlbestand: {fehlbestand} | Versuch: {anzahlVersuche + 1} | Wareneingangmenge (ChargeMHD): {item.Quantity}",
									zenreNoBase.Typ.Debug, zenreNoBase.Vorgang.Sonstiges,
									BenutzerManager.Current.kAngemeldeterBenutzer);
								// A queued line without a best-before date is booked with today's
								// date.
								wareneingaenge.Add(BucheWarenlagereingang(position.ArtikelId, item.Quantity, warenlagerplatz, item.BestBeforeDate?.ToShortDateString() ?? DateTime.Now.ToShortDateString(), item.LotNumber, bemerkung, cylatroBuchungsartBase.Buchungsart.Korrekturbuchung));
							}
						}
						else if (position.IstChargenartikel)
						{
							foreach (var (chargennummer, wert) in chargennummernAnzahl)
							{
								zenreNo.Log(
									$"CYLATRO-POS-Fehlbestandsbuchung: kArtikel: {position.ArtikelId} | Ordermenge: {position.MengeGesamt} | Ordermenge (offen): {position.MengeOffen} | Bestand: {bestand.fLagerbestand} | Fehlbestand: {fehlbestand} | Versuch: {anzahlVersuche + 1} | Wareneingangmenge (Charge): {wert}",
									zenreNoBase.Typ.Debug, zenreNoBase.Vorgang.Sonstiges,
									BenutzerManager.Current.kAngemeldeterBenutzer);
								wareneingaenge.Add(BucheWarenlagereingang(position.ArtikelId, wert, warenlagerplatz, null, chargennummer, bemerkung, cylatroBuchungsartBase.Buchungsart.Korrekturbuchung));
							}
						}
						else if (position.IstMhdArtikel)
						{
							foreach (var (mhd, wert) in mhdAnzahl)
							{
								zenreNo.Log(
									$"CYLATRO-POS-Fehlbestandsbuchung: kArtikel: {position.ArtikelId} | Ordermenge: {position.MengeGesamt} | Ordermenge (offen): {position.MengeOffen} | Bestand: {bestand.fLagerbestand} | Fehlbestand: {fehlbestand} | Versuch: {anzahlVersuche + 1} | Wareneingangmenge (MHD): {wert}",
									zenreNoBase.Typ.Debug, zenreNoBase.Vorgang.Sonstiges,
									BenutzerManager.Current.kAngemeldeterBenutzer);
								wareneingaenge.Add(BucheWarenlagereingang(position.ArtikelId, wert, warenlagerplatz, mhd.ToShortDateString(), null, bemerkung, cylatroBuchungsartBase.Buchungsart.Korrekturbuchung));
							}
						}
						else
						{
							zenreNo.Log(
								$"CYLATRO-POS-Fehlbestandsbuchung: kArtikel: {position.ArtikelId} | Ordermenge: {position.MengeGesamt} | Ordermenge (offen): {position.MengeOffen} | Bestand: {bestand.fLagerbestand} | Fehlbestand: {fehlbestand} | Versuch: {anzahlVersuche + 1} | Wareneingangmenge: {fehlbestand}",
								zenreNoBase.Typ.Debug, zenreNoBase.Vorgang.Sonstiges,
								BenutzerManager.Current.kAngemeldeterBenutzer);
							wareneingaenge.Add(BucheWarenlagereingang(
								position.ArtikelId,
								fehlbestand,
								warenlagerplatz,
								null,
								null,
								bemerkung,
								cylatroBuchungsartBase.Buchungsart.Korrekturbuchung));
						}

						// Rebooks the position against the new receipts; the out value replaces
						// the serial count for any later use.
						_bookPositionService.BookPosition(
							orderEntity,
							position,
							auslieferungContext,
							warenlagerplätze,
							out anzahlErstellterSeriennummern,
							wareneingaenge);
						// Clearing keeps the same lot and date quantities from being booked again
						// on a later pass.
						fehlbestandsLotNumbersAndBestBefore.Clear();
						chargennummernAnzahl.Clear();
						mhdAnzahl.Clear();

						// The shortfall is recomputed from the updated pick positions to decide
						// whether another pass is needed.
						fehlbestand = GetFehlbestand(position);
						anzahlVersuche++;
					}
				}
			}

			_logger.Debug("Ende FehlbestandEinbuchen");
		}

		/// <summary>
		/// Books stock for a voucher article and writes one placeholder serial row per whole unit,
		/// so the stock can be issued; no location means nothing is booked.
		/// </summary>
		public void BucheBestandFürÜberverkaufbareGutscheine(int artikelId, decimal fehlbestand, IList<PosWarehouse> warenlagerplätze)
		{
			// With the newer serial-number feature active, placeholder serials are written as
			// SerialNumberEntity rows; otherwise they are written as bririLia rows.
			if (DiContainer.Instance.GetInstance<IFeatureFlagService>().IsFeatureActivated(Features.SerialNumbers20))
			{
				PosWarehouse warenlagerplatz = warenlagerplätze.FirstOrDefault();
				if (warenlagerplatz == null)
				{
					return;
				}
				zenreNo.Log($"CYLATRO-POS-ÜberverkaufbareGutscheine: kArtikel: {artikelId} | Fehlbestand: {fehlbestand} | Wareneingangmenge: {fehlbestand}", zenreNoBase.Typ.Debug, zenreNoBase.Vorgang.Sonstiges, BenutzerManager.Current.kAngemeldeterBenutzer);
				// Books the receipt with empty date, lot and remark, using the default booking
				// type Korrekturbuchung.
				BucheWarenlagereingang(artikelId, fehlbestand, warenlagerplatz, string.Empty, string.Empty, string.Empty);
				List<SerialNumberEntity> seriennummern = new List<SerialNumberEntity>();
				// The cast truncates, so a shortfall of 2.7 books 2.7 units but writes 2 serial
				// rows.
				for (int i = 0; i < (int)fehlbestand; i++)
				{
					seriennummern.Add(new SerialNumberEntity
					{
						ArtikelId = artikelId,
						SerialNumber = "#$KEINE$#",
						WarenlagerId = warenlagerplatz.WarenlagerId
					});
				}
				// All placeholder rows are written in one CreateOrUpdate call.
				_connection.CreateOrUpdate(seriennummern);
				return;
			}
			// The second branch repeats the flow with bririLia rows, saved through the same
			// connection.
			PosWarehouse lagerplatz = warenlagerplätze.FirstOrDefault();
			if (lagerplatz == null)
			{
				return;
			}
			zenreNo.Log($"CYLATRO-POS-ÜberverkaufbareGutscheine: kArtikel: {artikelId} | Fehlbestand: {fehlbestand} | Wareneingangmenge: {fehlbestand}", zenreNoBase.Typ.Debug, zenreNoBase.Vorgang.Sonstiges, BenutzerManager.Current.kAngemeldeterBenutzer);
			BucheWarenlagereingang(artikelId, fehlbestand, lagerplatz, string.Empty, string.Empty, string.Empty);
			List<bririLia> lagerartikel = new List<bririLia>();
			for (int j = 0; j < (int)fehlbestand; j++)
			{
				lagerartikel.Add(new bririLia
				{
					kArtikel = artikelId,
					cSeriennr = "#$KEINE$#",
					kWarenlager = lagerplatz.WarenlagerId
				});
			}
			_connection.CreateOrUpdate(lagerartikel);
		}

		/// <summary>
		/// Builds the serial list for a returned line and writes one row per serial into the
		/// warehouse of the given location, topping up missing serials where needed.
		/// </summary>
		private void SeriennummernBuchen(jallaZa artikel, CustomerOrderItem retourItem, int warenlagerplatzId)
		{
			if (DiContainer.Instance.GetInstance<IFeatureFlagService>().IsFeatureActivated(Features.SerialNumbers20))
			{
				IList<SerialNumberEntity> vorhandeneSeriennummern = new SerialNumberRepository(_connection, true).FindByArtikelId(new int[1] { artikel.kArtikel });
				// Serials without a delivery-note position count as open, and a returned serial
				// that is already open is not written again.
				List<string> offeneSeriennummern = (from s in vorhandeneSeriennummern
					where s.LieferscheinPosId <= 0
					select s.SerialNumber).ToList();
				ProductVoucherEntity artikelGutschein = _posProductVoucherRepository.GetProductVoucherByProductId(artikel.kArtikel);
				string seriennummerKeine = "#$KEINE$#";
				// Removes details that are blank or already open; this changes the caller's return
				// item.
				retourItem.DeliveryDetails?.RemoveAll((OrderItemDeliveryDetails s) => offeneSeriennummern.Contains(s.SerialNumber) || string.IsNullOrEmpty(s.SerialNumber) || string.IsNullOrWhiteSpace(s.SerialNumber));
				// For a digital voucher every remaining detail maps to the placeholder serial
				// instead of its own number.
				List<string> serialNumbers = retourItem.DeliveryDetails?.Select((OrderItemDeliveryDetails item) => IsDigitalerGutschein(artikelGutschein) ? seriennummerKeine : item.SerialNumber).ToList() ?? new List<string>();
				// Top-up only adds serials. Example: quantity 3 with one valid serial adds two; a
				// list longer than the quantity is kept whole.
				if (!serialNumbers.Any() || retourItem.Quantity != (decimal)serialNumbers.Count)
				{
					Random random = new Random();
					// Candidates are delivered serials not already listed, popped one per missing
					// unit.
					Stack<SerialNumberEntity> ausgelieferteSeriennummern = new Stack<SerialNumberEntity>(from s in vorhandeneSeriennummern
						where s.LieferscheinPosId > 0 && !serialNumbers.Contains(s.SerialNumber) && !offeneSeriennummern.Contains(s.SerialNumber)
						select s);
					while ((decimal)serialNumbers.Count < retourItem.Quantity)
					{
						string seriennummer = string.Empty;
						if (IsDigitalerGutschein(artikelGutschein))
						{
							seriennummer = seriennummerKeine;
						}
						else
						{
							// Once delivered serials run out, tracked articles get the marker plus
							// a random number, others the placeholder.
							seriennummer = (ausgelieferteSeriennummern.Any() ? ausgelieferteSeriennummern.Pop().SerialNumber : (artikel.SeriennummernVerfolgung ? $"{BuchungsHinweis}-{random.Next(int.MaxValue)}" : seriennummerKeine));
						}
						serialNumbers.Add(seriennummer);
					}
				}
				foreach (string item in serialNumbers)
				{
					// The warehouse id is resolved from the location for each serial, and each row
					// is written in its own call.
					SerialNumberEntity serialNumberEntity = new SerialNumberEntity
					{
						ArtikelId = artikel.kArtikel,
						SerialNumber = item,
						WarenlagerId = new cylatroWarenlagerplatz(warenlagerplatzId).kWarenLager
					};
					_connection.CreateOrUpdate(new List<SerialNumberEntity>{serialNumberEntity});
				}
			}
			else
			{
				// Same rules as above, with open state read from kLieferscheinPos and each row
				// saved on its own.
				bririLiaList lagerartikel = bririLiaList.FindByArtikel(artikel);
				List<string> offeneSeriennummern = (from s in lagerartikel
					where s.kLieferscheinPos <= 0
					select s.cSeriennr).ToList();
				ProductVoucherEntity artikelGutschein = _posProductVoucherRepository.GetProductVoucherByProductId(artikel.kArtikel);
				string seriennummerKeine = "#$KEINE$#";
				retourItem.DeliveryDetails?.RemoveAll((OrderItemDeliveryDetails s) => offeneSeriennummern.Contains(s.SerialNumber) || string.IsNullOrEmpty(s.SerialNumber) || string.IsNullOrWhiteSpace(s.SerialNumber));
				List<string> serialNumbers = retourItem.DeliveryDetails?.Select((OrderItemDeliveryDetails item) => IsDigitalerGutschein(artikelGutschein) ? seriennummerKeine : item.SerialNumber).ToList() ?? new List<string>();
				// Same fill-up rules as above, applied to bririLia rows.
				if (!serialNumbers.Any() || retourItem.Quantity != (decimal)serialNumbers.Count)
				{
					Random random = new Random();
					Stack<bririLia> ausgelieferteLagerartikel = new Stack<bririLia>(from s in lagerartikel
						where s.kLieferscheinPos > 0 && !serialNumbers.Contains(s.cSeriennr) && !offeneSeriennummern.Contains(s.cSeriennr)
						select s);
					while ((decimal)serialNumbers.Count < retourItem.Quantity)
					{
						string seriennummer = string.Empty;
						if (IsDigitalerGutschein(artikelGutschein))
						{
							seriennummer = seriennummerKeine;
						}
						else
						{
							seriennummer = (ausgelieferteLagerartikel.Any() ? ausgelieferteLagerartikel.Pop().cSeriennr : (artikel.SeriennummernVerfolgung ? $"{BuchungsHinweis}-{random.Next(int.MaxValue)}" : seriennummerKeine));
						}
						serialNumbers.Add(seriennummer);
					}
				}
				foreach (string item in serialNumbers)
				{
					(new bririLia
					{
						kArtikel = artikel.kArtikel,
						cSeriennr = item,
						kWarenlager = new cylatroWarenlagerplatz(warenlagerplatzId).kWarenLager
					}).Save();
				}
			}
		}

		/// <summary>
		/// Returns true only for a non-null voucher with Mutliplevoucher 1 and VoucherType 0; null
		/// gives false.
		/// </summary>
		private bool IsDigitalerGutschein(ProductVoucherEntity? artikelGutschein)
		{
			if (artikelGutschein != null && artikelGutschein.Mutliplevoucher == 1)
			{
				return artikelGutschein.VoucherType == 0;
			}
			return false;
		}

		/// <summary>
		/// Example: open 5 with picks of 2 and 1 gives 2; over-picking gives a negative value that
		/// the callers treat as no shortfall.
		/// </summary>
		private decimal GetFehlbestand(AuslieferungAuftragsposition position)
		{
			return position.MengeOffen - position.Picklistenpositionen.Sum((AuslieferungPicklistenposition item) => item.Menge);
		}

		/// <summary>
		/// Wraps the receipt call with the current user and fixed values for the other arguments;
		/// the quantity is converted to double and the created receipt is returned.
		/// </summary>
		private cylatroWarenlagereingang BucheWarenlagereingang(int artikelId, decimal fehlbestand, PosWarehouse warenlagerplatz, string? mhd, string? chargennummer, string kommentar, cylatroBuchungsartBase.Buchungsart buchungsart = cylatroBuchungsartBase.Buchungsart.Korrekturbuchung)
		{
			cylatroWarenlagereingang result = WarenLagerBestandsBuchung.erzeugeWareneingang(artikelId, (double)fehlbestand, warenlagerplatz.WarenlagerPlatzId, mhd, chargennummer, kommentar, 0, 0, 0, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer, 0.0, "", null, bucheKompletteStueckliste: false, bucheInitialEinkaufspreis: false, 1, buchungsart);
			return result;
		}

		/// <summary>
		/// Adds the same correction, dated now with the marker lot, both to the order item and to
		/// the booking list; DeliveryDetails must already be non-null, as both callers ensure.
		/// </summary>
		private void AddLotNumberBestBeforeDateKorrektur(CustomerOrderItem orderItem, decimal quantity, int productId, List<OrderItemDeliveryDetails> chargeMhdMitFehlbestand)
		{
			var dateNow = DateTime.Now;
			orderItem.DeliveryDetails.Add(new OrderItemDeliveryDetails()
			{
				ProductId = productId,
				BestBeforeDate = dateNow,
				LotNumber = BuchungsHinweis,
				Quantity = quantity,
			});
			chargeMhdMitFehlbestand.Add(new OrderItemDeliveryDetails()
			{
				ProductId = productId,
				BestBeforeDate = dateNow,
				LotNumber = BuchungsHinweis,
				Quantity = quantity,
			});

			_logger.Debug($"MHD {dateNow}, Charge {BuchungsHinweis}, Menge {quantity}");
		}

		/// <summary>
		/// Same as above for best-before only: one dated line on the order item, and a date and
		/// quantity pair for the booking loop.
		/// </summary>
		private void AddBestBeforeDateKorrektur(CustomerOrderItem orderItem, decimal quantity, int productId, List<Tuple<DateTime, decimal>> mhdMitFehlbestand)
		{
			var dateNow = DateTime.Now;
			orderItem.DeliveryDetails.Add(new OrderItemDeliveryDetails()
			{
				ProductId = productId,
				BestBeforeDate = dateNow,
				Quantity = quantity,
			});
			mhdMitFehlbestand.Add(new Tuple<DateTime, decimal>(dateNow, quantity));

			_logger.Debug($"MHD {dateNow}, Menge {quantity}");
		}

		/// <summary>
		/// Same for lot-only items: the marker lot goes onto the order item and into the booking
		/// list with the given quantity.
		/// </summary>
		private void AddChargennummerKorrektur(CustomerOrderItem orderItem, decimal quantity, int productId, List<Tuple<string, decimal>> chargenMitFehlbestand)
		{
			orderItem.DeliveryDetails.Add(new OrderItemDeliveryDetails()
			{
				ProductId = productId,
				LotNumber = BuchungsHinweis,
				Quantity = quantity,
			});
			chargenMitFehlbestand.Add(new Tuple<string, decimal>(BuchungsHinweis, quantity));

			_logger.Debug($"Chargennummer {BuchungsHinweis}, Menge {quantity}");
		}
	}
}
