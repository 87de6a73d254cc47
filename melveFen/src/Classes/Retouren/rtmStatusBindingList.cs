/*
 * Binding list of top-level return statuses; syncing it to the database syncs the list itself
 * first, then each status's Children list.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Classes.Retouren
{
	public class rtmStatusBindingList : brireRix<cylatroRtmstatus>
	{
		public rtmStatusBindingList( IList<cylatroRtmstatus> _proxyList ) : base( _proxyList ) { }

		public override void SyncToDatabase()
		{
			base.SyncToDatabase();
			foreach (cylatroRtmstatus oStatus in this)
			{
				oStatus.Children.SyncToDatabase();
			}
		}
	}
}
