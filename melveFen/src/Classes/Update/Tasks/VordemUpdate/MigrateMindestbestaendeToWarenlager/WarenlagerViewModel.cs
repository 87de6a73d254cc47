/*
 * Holds a warehouse key and a name as a read-only view model; both values are fixed at
 * construction and exposed through properties.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Mvcvm.ViewModel;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
	public class WarenlagerViewModel:WawiViewModelBase
	{
		private readonly WarenlagerKey _key;
		private readonly string _name;

		public WarenlagerViewModel(WarenlagerKey key, string name)
		{
			_key = key;
			_name = name;
		}

		public WarenlagerKey Key => _key;

		public string Name => _name;
	}
}
