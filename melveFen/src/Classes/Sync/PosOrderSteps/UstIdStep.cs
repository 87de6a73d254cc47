/*
 * Copies the tax ID from the order entity onto an address of the customer with the entity's
 * customer number, as the order step with Sort 2. Errors go to HandleExceptionAndThrow.
 */
using System;
using prireTec;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Pos;
using System.Data.SqlClient;
using System.Linq;

namespace melveFen.Classes.Sync.PosOrderSteps
{
	public class UstIdStep : PosStepBase
	{
		public UstIdStep(IDatabaseConnection connection, QueueEntity queueEntity)
			: base(connection, queueEntity)
		{
			base.Sort = 2;
		}

		public override void Run(cylatroBestellung auftrag, OrderEntity orderEntity)
		{
			try
			{
				// The subquery turns the customer number into the customer's key. Of all that
				// customer's addresses, only the first one returned is changed.
				cylatroAdresse cylatroAdresse = cylatroAdresseList.FindCompleteBySql("select * from tAdresse where kKunde=(select kKunde from tKunde where cKundenNr=@number)", new prireTec.pelriTix(new SqlParameter("@number", orderEntity.CustomerNumber))).FirstOrDefault();
				if (!(cylatroAdresse is null))
				{
					// The value is assigned as it is, so a null or empty TaxId replaces the stored
					// one.
					cylatroAdresse.cUSTID = orderEntity.TaxId;
					cylatroAdresse.Save();
				}
			}
			catch (Exception ex)
			{
				HandleExceptionAndThrow(ex, orderEntity, auftrag.kBestellung);
			}
		}
	}
}
