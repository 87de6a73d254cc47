/*
 * Copies an order's billing address onto its customer's stored address, as the order step with
 * Sort 1, below the 2 and 4 of the tax-ID and shipping steps. Any exception goes to
 * HandleExceptionAndThrow with the order key.
 */
using System;
using prireTec;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using melveFen.Classes.Sync;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;

namespace melveFen.Classes.Sync.PosOrderSteps
{
	public class CustomerUpdateStep : PosStepBase
	{
		public CustomerUpdateStep(IDatabaseConnection connection, QueueEntity queueEntity)
			: base(connection, queueEntity)
		{
			base.Sort = 1;
		}

		public override void Run(cylatroBestellung auftrag, OrderEntity orderEntity)
		{
			try
			{
				// The service returns without saving when the order's customer key is not
				// positive.
				new SyncOrderCustomerUpdateService(auftrag, base.Connection).UpdateCustomer();
			}
			catch (Exception ex)
			{
				HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
			}
		}
	}
}
