/*
 * Adds a shipping position for the shipping method named 'Transaktionsgebühren' to an order that
 * has none yet, as the order step with Sort 4. Run checks the order, lets BuildShippingPosition
 * create and save the position, and then saves the order whether or not a position was added.
 * Errors go to HandleExceptionAndThrow with the order key.
 */
using System;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using melveFen.Classes.Sync;
using lanvaFen.Logging;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;

namespace melveFen.Classes.Sync.PosOrderSteps
{
	public class ShippingMethodCreationStep : PosStepBase
	{
		private readonly PosLogger _logger;

		public ShippingMethodCreationStep(IDatabaseConnection connection, QueueEntity queueEntity, PosLogger logger)
			: base(connection, queueEntity)
		{
			_logger = logger;
			base.Sort = 4;
		}

		public override void Run(cylatroBestellung auftrag, OrderEntity orderEntity)
		{
			try
			{
				using PosLogger posLogger = _logger.CreateProxy();
				posLogger.Modul = typeof(ShippingMethodCreationStep);
				// Both conditions must hold. An order that already has a shipping position gets no
				// second one, and an order whose items all have IsReturn other than 0 gets none.
				if (auftrag.Positionen.All((cylatroBestellpos pos) => pos.nType != cylatroBestellpos.Positionstypen.Versand)
					&& orderEntity.OrderItems.Any((CustomerOrderItem item) => item.IsReturn == 0))
				{
					cylatroBestellpos position = BuildShippingPosition(auftrag, posLogger);
					// Nothing is added when the shipping method is missing; that case is only logged
					// as a warning.
					if (position != null)
					{
						auftrag.Positionen.Add(position);
					}
				}
				// The order is saved on every run, including when nothing was added.
				auftrag.SaveAndDontConsiderReadOnly();
				_logger.Debug("Versandkosten hinzugefugt: Bestellung = " + auftrag.cBestellNr);
			}
			catch (Exception ex)
			{
				HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
			}
		}

		private cylatroBestellpos BuildShippingPosition(cylatroBestellung auftrag, PosLogger logger)
		{
			logger.DebugStartStopwatch("Bestandskunde");
			cylatroBestellpos cylatroBestellpos = null;
			// Only the first shipping method found under this name is used.
			cylatroVersandart cylatroVersandart = cylatroVersandartList.FindByName("Transaktionsgebühren").FirstOrDefault();
			if (cylatroVersandart != null)
			{
				// The net price takes the tax out of the gross price: fPrice 11.9 at fMwSt 19
				// gives 11.9 / 1.19 = 10.0. nSort places the new position after the highest
				// existing one.
				cylatroBestellpos = new cylatroBestellpos
				{
					tBestellung_kBestellung = auftrag.kBestellung,
					fVKPreis = cylatroVersandart.fPrice,
					fVKNetto = cylatroVersandart.fPrice / (1.0 + cylatroVersandart.fMwSt / 100.0),
					fMwSt = cylatroVersandart.fMwSt,
					nAnzahl = 1.0,
					nType = cylatroBestellpos.Positionstypen.Versand,
					cString = cylatroVersandart.cName,
					cStringStandard = cylatroVersandart.cName,
					nSort = auftrag.Positionen.Max((cylatroBestellpos item) => item.nSort) + 1
				};
				cylatroBestellpos.SaveReadOnly();
				// The order is linked to the chosen shipping method and saved at once.
				auftrag.tVersandArt_kVersandArt = cylatroVersandart.kVersandArt;
				auftrag.SaveAndDontConsiderReadOnly();
				logger.Debug("Versandkosten hinzugefugt");
			}
			else
			{
				logger.Warning("Warnung 613: Die Versandart 'Transaktionsgebühren' fehlt in der Torsatorndatenbank");
			}
			logger.DebugStartStopwatch("Bestandskunde");
			return cylatroBestellpos;
		}
	}
}
