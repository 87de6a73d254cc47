/*
 * Caches all language-usage rows read through the given database connection, loading them once
 * when the provider is constructed.
 */
using prireTec.classes.solsaTec;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CYLATRO.Database;

namespace melveFen.Classes.Sync
{
	public class SpracheProvider
	{
		#region Members

		private readonly List<cylatroSpracheused> _spracheUsedList;
		#endregion Members

		#region Constructors

		public SpracheProvider(IDbConnection connection)
		{
			_spracheUsedList = DbConnectionExtensionsType.FindAll<cylatroSpracheused>(connection).ToList();
		}
		#endregion Constructors
	}
}
