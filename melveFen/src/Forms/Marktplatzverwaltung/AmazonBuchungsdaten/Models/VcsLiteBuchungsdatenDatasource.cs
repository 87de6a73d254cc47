/*
 * Supplies the list of VCS lite booking records. It builds its filter, its repository and two
 * detail data sources from one database connection. The base class drives loading through
 * GetDataInternal and column-to-property mapping through GetPropertyName.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models
{
	public class VcsLiteBuchungsdatenDatasource : ListViewDataSourceBase<VcsLiteBuchungsdatenViewModel, VcsLiteBuchungsdatenFilter>
	{
		private readonly IDatabaseConnection _connection;
		private readonly VcsLiteBuchungsdatenRepository _repository;

		public VcsLiteBuchungsdatenDatasource(IDatabaseConnection connection) : base(new VcsLiteBuchungsdatenFilter(connection))
		{
			_connection = connection;
			_repository = new VcsLiteBuchungsdatenRepository(connection);
			// The position and history data sources are created once here and exposed below. Each
			// keeps its own filter, which must be set before it returns any rows.
			VcsLiteBuchungsdatenPositionenDatasource = new VcsLiteBuchungsdatenPositionenDatasource(connection);
			VcsLiteBuchungsdatenPositionenHistoryDatasource = new VcsLiteBuchungsdatenPositionenHistoryDatasource(connection);
		}

		protected override IEnumerable<VcsLiteBuchungsdatenViewModel> GetDataInternal()
		{
			// Select is lazy, so the view models are only created when the base class enumerates
			// the result.
			return _repository.FindAll(Filter).Select(item => new VcsLiteBuchungsdatenViewModel(item));
		}

		public IList<VcsLiteBuchungsdatenViewModel> GetAllFailedData()
		{
			// Ignores the current Filter and materialises every failed record at once into a list.
			return _repository.FindAllFailed().Select(item => new VcsLiteBuchungsdatenViewModel(item)).ToList();
		}

		protected override string GetPropertyName(IListViewColumn column)
		{
			return VcsLiteBuchungsdatenViewModel.GetPropertyName(column);
		}

		/// <summary>
		/// Tagged with IsSetting, using the property's own name as the key.
		/// </summary>
		[IsSetting(nameof(VcsLiteBuchungsdatenPositionenDatasource))]
		public VcsLiteBuchungsdatenPositionenDatasource VcsLiteBuchungsdatenPositionenDatasource { get; }

		[IsSetting(nameof(VcsLiteBuchungsdatenPositionenHistoryDatasource))]
		public VcsLiteBuchungsdatenPositionenHistoryDatasource VcsLiteBuchungsdatenPositionenHistoryDatasource { get; }
	}
}
