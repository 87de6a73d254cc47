/*
 * Imports point-of-sale orders into the order system and cancels them again. CreatePosAuftrag
 * first books stock receipts for returned items into the shop's configured return storage place.
 * It then maps the incoming order entity to a customer order and saves it through the importer.
 * After a successful save it marks the order external and read-only, may add a pickup shipping
 * position, and runs a delivery context that reserves lots, best-before dates and serial numbers
 * as given on the order items before committing. _shopId is set at the start of CreatePosAuftrag
 * and is read by the mapping and storage-place helpers, so those helpers must run after it.
 * CancelPosAuftrag cancels a stored order through a SQL batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using melveFen.Classes.Versand.Auslieferung;
using melveFen.Classes.Versand.Auslieferung.Auftrag;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using JetBrains.Annotations;
using CYLATRO.Database;
using CYLATRO.Shared;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CustomerOrderPayment = melveFen.Classes.Auftragsimport.Models.CustomerOrderPayment;
using CustomerOrderItem = CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderItem;

namespace melveFen.Classes.Sync
{
	public class SyncOrderService : ISyncOrderService
	{
		/// <summary>
		/// Shop key of the current CreatePosAuftrag call, stored here so the private helpers can
		/// read it without taking it as a parameter.
		/// </summary>
		private int _shopId;

		/// <summary>
		/// Builds the CustomerOrder for the importer: copies header fields from the entity, and
		/// resolves customer, addresses, items, shipping method, language and payment method
		/// through SyncOrderServiceTools for the current shop and connection.
		/// </summary>
		private CustomerOrder MapAuftragFromOrderEntity(OrderEntity orderEntity, IDbConnection connection)
		{
			var tools = new SyncOrderServiceTools(connection, _shopId);
			var customerOrder = new CustomerOrder();

			var shop = new drameTor(_shopId);

			// A new order number is generated for the shop's company; the entity's own number is
			// kept only as ExternalOrderNumber.
			customerOrder.OrderNumber = cylatroBestellung.GetBestellnummer(shop.kFirma);

			customerOrder.Note = orderEntity.Note;
			customerOrder.Plattform = cylatroPlattform.PlattformTyp.WAWI;
			customerOrder.CreationDate = orderEntity.CreationDate;
			customerOrder.ShippingInfo = orderEntity.ShippingInfo;
			customerOrder.ShippingDate = orderEntity.ShippingDate;
			customerOrder.ExternalOrderNumber = orderEntity.ExternalOrderNumber;
			customerOrder.Comment = orderEntity.Comment;
			customerOrder.DescriptionType = orderEntity.DescriptionType;
			customerOrder.UserId = BenutzerManager.Current.kAngemeldeterBenutzer;
			customerOrder.Factor = orderEntity.Factor;
			customerOrder.CurrencyIso = orderEntity.CurrencyIso;

			customerOrder.CompanyId = shop.kFirma;
			customerOrder.Customer = tools.GetCustomerFromCustomerOrder(orderEntity);
			customerOrder.ShippingAddress = tools.MapShippingAddressFromPosOrderShippingAddress(orderEntity.ShippingAddress);
			customerOrder.BillingAddress = tools.MapBillingAddressFromPosOrderBillingAddress(orderEntity.BillingAddress);
			customerOrder.OrderItems = tools.MapOrderItemsFromPosOrderItems(orderEntity.OrderItems);

			customerOrder.DeliveryId = tools.GetVersandartIdFromShippingName(orderEntity.ShippingName);
			customerOrder.LanguageId = tools.GetSpracheIdFromLanguageIso(orderEntity.LanguageIso);
			customerOrder.PaymentModuleId = tools.GetOrCreateZahlungsart(orderEntity.PaymentMethodName).kZahlungsart;

			// Starts as an empty list, so the order has a non-null payment collection even when
			// the entity has no payments.
			customerOrder.Payments = new List<CustomerOrderPayment>();

			if (orderEntity.Payments != null)
			{
				foreach (var payment in orderEntity.Payments)
				{
					var paymentModule = tools.GetOrCreateZahlungsart(payment.PaymentMethodName);
					// Each entity payment becomes a received payment, not a deposit, dated now and
					// booked for the logged-in user. The amount comes from the entity and the name
					// from the resolved payment method.
					var customerOrderPayment = new CustomerOrderPayment
					{
						PaymentId = paymentModule.kZahlungsart,
						Amount = payment.Amount,
						IsDeposit = false,
						PaymentName = paymentModule.cName,
						Note = "",
						ExternalTransactionId = "",
						PaymentType = cylatroZahlungBase.Zahlungstyp.Eingegangen,
						Date = DateTime.Now,
						UserId = BenutzerManager.Current.kAngemeldeterBenutzer,
					};

					customerOrder.Payments.Add(customerOrderPayment);
				}
			}

			return customerOrder;
		}

		/// <summary>
		/// Adds a shipping position for the first shipping method named "Selbstabholer" and makes
		/// it the order's shipping method. Returns null and leaves the order unchanged when no such
		/// method exists.
		/// </summary>
		private cylatroBestellpos CreateSelbstabholerVersandposition(cylatroBestellung auftrag)
		{
			cylatroBestellpos position = null;

			var shipping = cylatroVersandartList.FindByName("Selbstabholer").FirstOrDefault();

			if (shipping != null)
			{
				// The net price is derived from the gross price, e.g. fPrice 11.90 with fMwSt 19
				// gives 11.90 / 1.19 = 10.00. The sort value places the position after the highest
				// existing one.
				position = new cylatroBestellpos
				{
					tBestellung_kBestellung = auftrag.kBestellung,
					fVKPreis = shipping.fPrice,
					fVKNetto = shipping.fPrice / (1 + shipping.fMwSt / 100),
					fMwSt = shipping.fMwSt,
					nAnzahl = 1,
					nType = cylatroBestellpos.Positionstypen.Versandpos,
					cString = shipping.cName,
					cStringStandard = shipping.cName,
					nSort = auftrag.Positionen.Max(item => item.nSort) + 1
				};

				// The position is saved here under the order key; the caller then adds it to the
				// order's position list and saves the order.
				position.SaveReadOnly();

				auftrag.tVersandArt_kVersandArt = shipping.kVersandArt;
			}

			return position;
		}

		public PosBestellungResult CreatePosAuftrag(OrderEntity orderEntity, int shopId, IDbConnection connection)
		{
			// Starts as OK with the external number; the later branches only overwrite Status and
			// Message.
			var posOrderResult = new PosBestellungResult { Status = "OK", ExternalOrderId = orderEntity.ExternalOrderNumber };

			_shopId = shopId;

			var orderImporter = new Importer();

			// Orders whose external number already exists are not imported again, no delivery note
			// is made and stock is updated. A bill is made only when Settings.CreateBill is true,
			// so null Settings means no bill.
			var importOptions = new ImportOptions
			{
				ImportIdenticalExternalNumber = false,
				CreateDeliveryNote = false,
				UpdateStock = true,
			};

			importOptions.CreateBill = orderEntity.Settings?.CreateBill == true;

			// Return receipts are booked before the import is tried, so they stay booked even when
			// TrySaveOrder fails.
			WareneingängeBuchen(orderEntity.OrderItems, orderEntity.ExternalOrderNumber);

			if (orderImporter.TrySaveOrder(MapAuftragFromOrderEntity(orderEntity, connection), importOptions))
			{
				// importierte Aufträge als extern markieren
				try
				{
					var auftrag = orderImporter.Orders.FirstOrDefault();

					// An empty Orders list after a successful save is reported as a WARNING that
					// the order was already imported.
					if (auftrag != null)
					{
						auftrag.nIstExterneRechnung = auftrag.nIstReadOnly = true;
						auftrag.kShop = _shopId;

						// The pickup position is added only when no item is a return and the saved
						// order has no shipping position yet.
						if (orderEntity.OrderItems.All(item => item.IsReturn == 0) &&
							auftrag.Positionen.All(pos => pos.nType != cylatroBestellpos.Positionstypen.Versandpos))
						{
							var selbstabholerVersandPos = CreateSelbstabholerVersandposition(auftrag);
							
							if (selbstabholerVersandPos != null)
							{
								auftrag.Positionen.Add(selbstabholerVersandPos);
							}
						}
						
						// Persists the flags, the shop key and any added position while bypassing
						// the read-only flag that was just set.
						auftrag.SaveAndDontConsiderReadOnly();

						#region Auto Picking Handler

						// The delivery context covers all warehouses but only this order, and it
						// is set to set the shipping state. Initialisiere and LadeBestände must
						// run before its orders are read and re-reserved.
						var auslieferungContext = AuslieferungAusliefernContext.CreateForAufträge(AuslieferungWarenlagerFactory.Instance.GetAll().ToList(), new[] { auftrag.kBestellung }, AuslieferungContextSerializationContext.AuftragAllgemein);
						auslieferungContext.Optionen.VersandSetzen = true;

						auslieferungContext.Initialisiere();
						auslieferungContext.LadeBestände();

						var importedOrder = auslieferungContext.Aufträge.FirstOrDefault();

						if (importedOrder != null)
						{
							foreach (var position in importedOrder.Positionen)
							{
								// Only positions with an article key above zero and lot,
								// best-before or serial tracking are re-reserved from the entity's
								// data; every other position keeps the context's own reservation.
								if (position.ArtikelId > 0)
								{
									if (position.IstChargenartikel || position.IstMhdArtikel || position.IstSeriennummernartikel)
									{
										BookSpecialPositions(orderEntity, position, auslieferungContext);
									}
								}
							}

							// Commit runs only when the context loaded the order; otherwise
							// nothing is written.
							auslieferungContext.Commit();
						}

						#endregion
					}
					else
					{
						posOrderResult.Status = "WARNING";
						posOrderResult.Message = $"Auftrag {orderEntity.ExternalOrderNumber} wurde bereits importiert.";
					}
				}
				catch (Exception e)
				{
					// Any exception after a successful save turns the result into ERROR with the
					// exception text, while the saved order remains.
					posOrderResult.Status = "ERROR";
					posOrderResult.Message = e.Message;
				}
			}
			else
			{
				posOrderResult.Status = "ERROR";
				// On an import failure, the messages of every exception the importer collected are
				// joined line by line.
				posOrderResult.Message = string.Join(Environment.NewLine, orderImporter.Exceptions.Select(item => item.Message));
			}

			return posOrderResult;
		}

		/// <summary>
		/// Re-reserves one tracked position from the data of the first entity item with the same
		/// product id; when there is no such item, nothing happens. It gathers stock entries,
		/// narrows them to the item's lots and dates, assigns quantities per entry, handles serial
		/// numbers and finally reserves the position's open quantity against those entries.
		/// </summary>
		private void BookSpecialPositions(OrderEntity orderEntity, AuslieferungAuftragsposition position, AuslieferungAusliefernContext auslieferungContext)
		{
			var orderItem = orderEntity.OrderItems.FirstOrDefault(item => item.ProductId == position.ArtikelId);

			if (orderItem != null)
			{
				var posenMitMengen = new List<AuslieferungPositionMengePair>();
				var lagerOhneSeriennummernbuchungen = new List<AuslieferungWarenlagerDetail>();

				posenMitMengen.Add(new AuslieferungPositionMengePair(position, position.MengeOffen));
				
				var artikel = new jallaZa(position.ArtikelId);
				
				auslieferungContext.LadeWarenlagereingänge(position);

				// Only entries in standard warehouses that still hold stock are candidates.
				var warenlagerEingänge = cylatroWarenlagereingangList
											.FindByArtikel(artikel)
											.Where(we => we.fAnzahlAktuell > 0 && we.Warenlager.IstStandardLager)
											.ToList();

				if (artikel.IstChargenArtikel)
				{
					// For lot articles, entries whose lot is not on the order item are dropped.
					warenlagerEingänge.RemoveAll(we =>
													!orderItem
														.LotNumbers
														.Select(item => item.LotNumber)
														.Contains(we.cChargenNr));
				}

				if (artikel.IstMHDArtikel)
				{
					// Best-before dates are compared by date only, so the time of day is ignored.
					warenlagerEingänge.RemoveAll(we =>
													!orderItem
														.BestBeforeDates
														.Select(item => item.BestBeforeDate.Date)
														.Contains(we.dMHD.Date));
				}

				// For items with both lot and best-before date, an entry must match both values;
				// each match is capped at its remaining stock, e.g. lot quantity 5 on an entry
				// holding 3 books 3, the next entry the 2 still open.
				if (artikel.IstMHDArtikel && artikel.IstChargenArtikel)
				{
					foreach (var charge in orderItem.LotNumbers)
					{
						// The remaining quantity belongs to the lot and is shared across all date
						// loops; once it reaches zero, each later date loop breaks at once.
						var restMenge = charge.Quantity;

						foreach (var mhd in orderItem.BestBeforeDates)
						{
							foreach (var we in warenlagerEingänge.Where(we => string.Equals(we.cChargenNr, charge.LotNumber) &&
																		we.dMHD.Date == mhd.BestBeforeDate.Date))
							{
								if (restMenge <= 0m) break;
								// Caps the booking at the entry's current stock, e.g. 5 open on an
								// entry holding 3 books 3.
								var menge = restMenge <= (decimal)we.fAnzahlAktuell ? restMenge : (decimal)we.fAnzahlAktuell;
								lagerOhneSeriennummernbuchungen.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
												menge));
								restMenge -= menge;
							}
						}
					}
				}
				else
				{
					// Lots and best-before dates are handled in separate passes, each with its own
					// remaining quantity taken from the item's entry.
					foreach (var charge in orderItem.LotNumbers)
					{
						var restMenge = charge.Quantity;

						foreach (var we in warenlagerEingänge.Where(we => string.Equals(we.cChargenNr, charge.LotNumber)))
						{
							if (restMenge <= 0m) break;
							var menge = restMenge <= (decimal)we.fAnzahlAktuell ? restMenge : (decimal)we.fAnzahlAktuell;
							lagerOhneSeriennummernbuchungen.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
											menge));
							restMenge -= menge;
						}
					}
					
					foreach (var mhd in orderItem.BestBeforeDates)
					{
						var restMenge = mhd.Quantity;

						foreach (var we in warenlagerEingänge.Where(we => we.dMHD.Date == mhd.BestBeforeDate.Date))
						{
							if (restMenge <= 0m) break;
							var menge = restMenge <= (decimal)we.fAnzahlAktuell ? restMenge : (decimal)we.fAnzahlAktuell;
							lagerOhneSeriennummernbuchungen.Add(AuslieferungWarenlagerDetail.CreateForWarenlagereingang(we.kWarenLagerEingang,
											menge));
							restMenge -= menge;
						}
					}
				}

				// For serial articles, each of the article's serial numbers is paired with its
				// warehouse as a standard detail. The position's picklist serials are released,
				// and only the serials listed on the order item are reserved again.
				if (artikel.IstSeriennummernartikel)
				{
					var warenlagerStandardDetails = new List<AuslieferungSeriennummer>();

					warenlagerStandardDetails
						.AddRange(artikel
									.Seriennummern
									.Select(sn => new AuslieferungSeriennummer(sn, new AuslieferungWarenlagerStandard(sn.Warenlager))));

					auslieferungContext.SeriennummernFreigeben(position.Picklistenpositionen);
					auslieferungContext.SeriennummernReservieren(position.Picklistenpositionen.ToList(),
								warenlagerStandardDetails.Where(sn => orderItem.SerialNumbers.Contains(sn.Seriennummer)));
				}

				// Reserves the open quantity against the collected entries; for an article with
				// neither lot nor best-before tracking, that list is empty.
				auslieferungContext.NeuReservieren(posenMitMengen, lagerOhneSeriennummernbuchungen);
			}
		}

		/// <summary>
		/// Books stock receipts for items with IsReturn above zero. The return storage place is
		/// looked up only when such an item exists. Items whose SKU finds no article, or whose
		/// quantity is zero or less, are skipped.
		/// </summary>
		private void WareneingängeBuchen(List<CustomerOrderItem> orderEntityOrderItems, string auftragsnummer)
		{
			var warenlagerplatz = orderEntityOrderItems.Any(item => item.IsReturn > 0) ? FindeWarenlagerFürRetoure() : null;

			foreach (var retourItem in orderEntityOrderItems.Where(item => item.IsReturn > 0))
			{
				var artikel = jallaZaList.FindByArtNr(retourItem.Sku).FirstOrDefault();

				if (artikel != null && retourItem.Quantity > 0m)
				{
					if (artikel.IstStückliste)
					{
						// A bill of materials is booked per component as return quantity times
						// component count, e.g. 2 returned sets with 3 pieces per component book
						// 6. Components with a product of zero or less are skipped.
						foreach (var position in cylatroStuecklisteList.FindByStueckliste(artikel.kStueckliste).Where(k => (retourItem.Quantity * (decimal)k.fAnzahl) > 0m))
						{
							WarenLagerBestandsBuchung.erzeugeWareneingang(position.kArtikel,
										(double)retourItem.Quantity * position.fAnzahl,
										warenlagerplatz.WarenlagerPlatzId,
										null,
										null,
										$"Korrekturbuchung durch Kasse (Auftrag {auftragsnummer})",
										0,
										0,
										0,
										0,
										0.0,
										"",
										null,
										false,
										false,
										1,
										cylatroBuchungsartBase.Buchungsart.Kasse,
										false);
						}
					}
					else if (!artikel.IstVariationsKombiVater)
					{
						// Variation parent articles get no receipt; other plain articles are
						// booked with the returned quantity.
						WarenLagerBestandsBuchung.erzeugeWareneingang(artikel.kArtikel,
										(double)retourItem.Quantity,
										warenlagerplatz.WarenlagerPlatzId,
										null,
										null,
										$"Korrekturbuchung durch Kasse (Auftrag {auftragsnummer})",
										0,
										0,
										0,
										0,
										0.0,
										"",
										null,
										false,
										false,
										1,
										cylatroBuchungsartBase.Buchungsart.Kasse,
										false);
					}
				}
			}
		}

		/// <summary>
		/// Looks up the order by cInetBestellNr and shop and runs the cancel procedure on it. When
		/// no row matches, the key is NULL, the IF is false and nothing is cancelled, yet the
		/// status is still OK.
		/// </summary>
		public PosBestellungResult CancelPosAuftrag(string orderNumber, int shopId, IDbConnection connection)
		{
			var result = new PosBestellungResult();

			try
			{
				connection.ExecuteNonQuery($@"
DECLARE @AuftragKey AS INT;

SET @AuftragKey = (SELECT tBestellung.kBestellung FROM dbo.tBestellung WHERE tBestellung.cInetBestellNr = @OrderNumber AND tBestellung.kShop = @ShopId);

IF(@AuftragKey > 0)
BEGIN
	EXEC Auftrag.spBestellungStorno NULL, @AuftragKey, 1;
END
", new SqlParameter("OrderNumber", orderNumber), new SqlParameter("ShopId", shopId));

				result.Status = "OK";
			}
			catch (Exception e)
			{
				// Any SQL error, including a lookup that returns more than one row, ends here with
				// the lowercase status "error".
				result.Status = "error";
				result.Message = $"Storno fehlgeschlagen. Fehler: {e.Message}";
			}

			return result;
		}

		/// <summary>
		/// Resolves the return storage place from the shop's settings. A set place wins and is
		/// returned as is; a set type or, when neither is set, a fixed list of types selects the
		/// first free place of that kind in the active warehouse. Any other case, and any lookup
		/// that finds no place, throws.
		/// </summary>
		private Warenlagerplatz FindeWarenlagerFürRetoure()
		{
			var shop = DbConnectionManager
						.Current
						.GetDbConnection()
						.Query<Shop>(@"SELECT 
    tShop.kWarenlagerRetoure, 
    tShop.kWarenlagerRetourePlatz, 
    tShop.nWarenlagerRetourePlatztyp
FROM dbo.tShop
WHERE tShop.kShop = @ShopId",
		new SqlParameter("@ShopId", _shopId)
	   )
						.FirstOrDefault();

			if (shop != null)
			{
				List<cylatroWarenlagerplatzBase.Platztyp> platztypen;

				if (shop.WarenlagerRetoureId.HasValue && shop.WarenlagerRetourePlatztyp == null && shop.WarenlagerRetourePlatzId == null)
				{
					platztypen = new List<cylatroWarenlagerplatzBase.Platztyp> {
							cylatroWarenlagerplatzBase.Platztyp.Eingang,
							cylatroWarenlagerplatzBase.Platztyp.Standard,
							cylatroWarenlagerplatzBase.Platztyp.Wareneingang,
							cylatroWarenlagerplatzBase.Platztyp.Abhol_Ort,
							cylatroWarenlagerplatzBase.Platztyp.Wareneingang_Alternativ,
							cylatroWarenlagerplatzBase.Platztyp.Zerlegung_Zerlegte_Artikel };
				}
				else if (shop.WarenlagerRetoureId.HasValue && shop.WarenlagerRetourePlatztyp.HasValue && shop.WarenlagerRetourePlatzId == null)
				{
					platztypen = new List<cylatroWarenlagerplatzBase.Platztyp> { shop.WarenlagerRetourePlatztyp.Value };
				}
				else if (shop.WarenlagerRetoureId.HasValue && shop.WarenlagerRetourePlatzId.HasValue)
				{
					return new Warenlagerplatz
					{
						WarenlagerId = shop.WarenlagerRetoureId.Value,
						WarenlagerPlatzId = shop.WarenlagerRetourePlatzId.Value
					};
				}
				else
				{
					throw new Exception("Das Warenlager für die Kasse wurde nicht korrekt konfiguriert!");
				}

				// The type ids are written into the SQL as their enum integers. Without ORDER BY,
				// the query does not fix which of several matching places comes first.
				var sql = $@"SELECT
    tWarenLagerPlatz.kWarenLager,
	tWarenLagerPlatz.kWarenLagerPlatz
FROM dbo.tWarenLagerPlatz
JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager
WHERE tWarenLagerPlatz.nStatus = 0
	AND tWarenLager.nAktiv = 1
	AND tWarenLagerPlatz.kWarenLager = @WarenlagerId
	AND tWarenLagerPlatz.kWarenLagerPlatzTyp IN ({string.Join(",", platztypen.Select(item => (int)item))})";

				var warenlagerplatzen = DbConnectionManager
								.Current
								.GetDbConnection()
								.Query<Warenlagerplatz>(sql, new SqlParameter("@WarenlagerId", shop.WarenlagerRetoureId)
							   );

				var warenlagerplatz = warenlagerplatzen?.FirstOrDefault();

				if (warenlagerplatz != null)
				{
					return warenlagerplatz;
				}
			}

			throw new Exception("Das Warenlager für die Kasse wurde nicht korrekt konfiguriert!");
		}

		/// <summary>
		/// Row of the shop's return settings, read by column name from tShop.
		/// </summary>
		private class Shop
		{
			[UsedImplicitly]
			[Column("kWarenlagerRetoure")]
			public int? WarenlagerRetoureId { get; set; }

			[UsedImplicitly]
			[Column("kWarenlagerRetourePlatz")]
			public int? WarenlagerRetourePlatzId { get; set; }

			[UsedImplicitly]
			[Column("nWarenlagerRetourePlatztyp")]
			public byte? WarenlagerRetourePlatztypId { get; set; }

			/// <summary>
			/// Casts the stored byte to the place-type enum and keeps null as null.
			/// </summary>
			public cylatroWarenlagerplatzBase.Platztyp? WarenlagerRetourePlatztyp => WarenlagerRetourePlatztypId.HasValue ? (cylatroWarenlagerplatzBase.Platztyp)WarenlagerRetourePlatztypId.Value : default(cylatroWarenlagerplatzBase.Platztyp?);
		}

		/// <summary>
		/// Warehouse and storage place pair that receives returned stock.
		/// </summary>
		private class Warenlagerplatz
		{
			[UsedImplicitly]
			[Column("kWarenLager")]
			public int WarenlagerId { get; set; }

			[UsedImplicitly]
			[Column("kWarenLagerPlatz")]
			public int WarenlagerPlatzId { get; set; }
		}
	}
}
