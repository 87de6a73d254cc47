/*
 * Loads every currency row once at construction and answers lookups by ISO code from that
 * in-memory list, so later database changes are not seen by an existing provider.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Sync
{
	public class WährungProvider
	{
		#region Members

		private readonly List<cylatroWaehrung> _währungen;
		#endregion Members

		#region Constructors

		public WährungProvider(IDbConnection connection)
		{
			_währungen = DbConnectionExtensionsType.FindAll<cylatroWaehrung>(connection).ToList();
		}
		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// The code is compared with cEAMapping ignoring case, so "eur" and "EUR" select the same
		/// row, and the first match in load order wins.
		/// </summary>
		public cylatroWaehrung GetWährung(string währungIso) => _währungen.FirstOrEmpty(item => item.cEAMapping.Equals(währungIso, System.StringComparison.InvariantCultureIgnoreCase));
		#endregion Public Methods
	}
}
