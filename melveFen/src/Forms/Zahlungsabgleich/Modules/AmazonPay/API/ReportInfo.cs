/*
 * Keeps a read-only copy of one entry from the report request list, which the caller uses to
 * choose and sort settlement reports.
 */
using System;
using MarketplaceWebService.Model;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
	public sealed class ReportInfo
	{
		private readonly DateTime? _submittedDate;
		private readonly DateTime? _endDate;
		private readonly DateTime? _startDate;
		private readonly string    _generatedReportId;
		private readonly string    _requestId;
		private readonly string    _processingStatus;
		private readonly string    _type;

		public DateTime? SubmittedDate => _submittedDate;

		public DateTime? EndDate => _endDate;

		public DateTime? StartDate => _startDate;

		public string GeneratedReportId => _generatedReportId;

		public string RequestId => _requestId;

		public string ProcessingStatus => _processingStatus;

		public string Type => _type;

		/// <summary>
		/// Each field is null when the source lacks that value. Dates are converted to local time,
		/// so the EndDate that GetSettlementReports sorts by is local.
		/// </summary>
		internal ReportInfo(ReportRequestInfo info)
		{
			_type               = (info.IsSetReportType() ? info.ReportType : null);
			_processingStatus   = (info.IsSetReportProcessingStatus() ? info.ReportProcessingStatus : null);
			_requestId          = (info.IsSetReportRequestId() ? info.ReportRequestId : null);
			_generatedReportId  = (info.IsSetGeneratedReportId() ? info.GeneratedReportId : null);
			_startDate          = (info.IsSetStartDate() ? info.StartDate.ToLocalTime() : (DateTime?)null);
			_endDate            = (info.IsSetEndDate() ? info.EndDate.ToLocalTime() : (DateTime?)null);
			_submittedDate      = (info.IsSetSubmittedDate() ? info.SubmittedDate.ToLocalTime() : (DateTime?)null);
		}
	}
}
