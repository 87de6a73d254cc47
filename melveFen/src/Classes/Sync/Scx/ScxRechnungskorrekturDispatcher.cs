/*
 * Uploads credit notes through a stored procedure when the dispatcher reports event 1 for them.
 * The two shorter Notify overloads fill in default arguments and forward to the full one. That
 * overload reads the key and platform from either a proxy or an entity object, and uploads only
 * when the key is positive and the platform is 8 or 0.
 */
using CYLATRO.Database;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;
using CYLATRO.Entities.TableTypes.Rechnung;
using CYLATRO.Shared.Extensions;
using melveFen.Models.PropertyProxy.Rechnung;
using prireTec.classes.solsaTec;
using cyteVo;
using System;

namespace melveFen.Classes.Sync.Scx
{
	public class ScxRechnungskorrekturDispatcher : IDispatcherReceiver
	{
		public Applikation CurrentApplication { get; set; }

		public bool IsWorking
		{
			get { return false; }
		}

		#region IDispatcherReceiver Members

		public void Notify(IDispatchableObjekt objekt, int eventId)
		{
			Notify(objekt, eventId, NotifyArguments.Default);
		}

		public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments)
		{
			Notify(objekt, eventId, arguments, CustomNotificationData.Empty);
		}

		public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments, CustomNotificationData data)
		{
			if (eventId != 1)
			{
				return;
			}

			// The connection is opened before the object type is checked, and the using block
			// disposes it on every return path.
			using (var con = DbConnectionManager.Current.GetDatabaseConnection())
			{
				var idx = 0;
				var kpl = 0;
				cylatroGutschrift myGut;

				if (objekt is GutschriftProxy proxy)
				{
					idx = proxy.BrowsePK;
					kpl = proxy.kPlattform;
				}
				else
				{
					myGut = objekt as cylatroGutschrift;

					if (myGut == null)
					{
						return;
					}

					idx = myGut.Id;
					// A missing platform counts as 0, so such a credit note is still uploaded.
					kpl = myGut.kPlattform ?? 0;
				}

				if (idx > 0)
				{
					if (kpl == 8 ||
						kpl == 0)
					{
						StoredProcedures.SCX_spUploadWawiGutschrift(new UploadWawiGutschriftParam
						{
							kGutschrift = idx
						}.Yield(), con);
					}
				}
			}
		}

		public bool IsSomethingToDo(int objectId, int eventId)
		{
			return false;
		}

		public void Shutdown()
		{
		}

		public event Action<DispatcherStatusEventArgs> StatusChangedAction;

		#endregion
	}
}
