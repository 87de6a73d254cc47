/*
 * Supplies the list view rows for the SCX report. GetDataInternal asks the report repository for
 * all entries that match the current filter and wraps each one in a ScxReportViewModel.
 * Column-to-property lookup is left to the view model. The constructor builds the repository on
 * the given connection and gives the filter it receives to a ScxReportCreatorDataSource as well.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXGeneral;
using prireTec.DbaLayer.SCXverwaltung.Repository;
using CYLATRO.Database;
using lanvaFen.Serialization.Settings;
using CYLATRO.Common.Forms.ListView.Common;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report
{
	[HasSettings("ScxReport")]
	public class ScxReportDataSource : ListViewDataSourceBase<ScxReportViewModel, ScxReportFilter>
	{
		private readonly IDatabaseConnection _connection;
        private readonly ScxverwaltungReportRepository _scxReportRepository;

        public ScxReportDataSource(IDatabaseConnection connection, ScxReportFilter filter) : base(filter)
        {
	        _connection = connection;

	        _scxReportRepository = new ScxverwaltungReportRepository(connection);

            ReportCreatorDataSource = new ScxReportCreatorDataSource(filter);
        }

        public IDatabaseConnection Connection => _connection;

        [IsSetting("ReportCreator")]
        public ScxReportCreatorDataSource ReportCreatorDataSource { get; set; }

		/// <summary>
		/// The Select projection is deferred, so view models are built only as the result is
		/// enumerated.
		/// </summary>
		protected override IEnumerable<ScxReportViewModel> GetDataInternal()
		{
			return _scxReportRepository
				.FindAll(Filter)
				.Select(item => new ScxReportViewModel(item));
		}

		protected override string GetPropertyName(IListViewColumn column)
		{
			return ScxReportViewModel.GetPropertyName(column);
		}
	}
}
