namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.API
{
    using System;
    using MarketplaceWebService.Model;

    /// <summary>
    /// Read-only snapshot of one report request as listed by the service; any field the service did
    /// not set is null.
    /// </summary>
    public sealed class ReportInfo
    {
        /// <summary>
        /// The submitted date
        /// </summary>
        private readonly DateTime? submittedDate;

        /// <summary>
        /// The end date
        /// </summary>
        private readonly DateTime? endDate;

        /// <summary>
        /// The start date
        /// </summary>
        private readonly DateTime? startDate;

        /// <summary>
        /// The generated report identifier
        /// </summary>
        private readonly string generatedReportId;

        /// <summary>
        /// The request identifier
        /// </summary>
        private readonly string requestId;

        /// <summary>
        /// The processing status
        /// </summary>
        private readonly string processingStatus;

        /// <summary>
        /// The type
        /// </summary>
        private readonly string type;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportInfo" /> class.
        /// </summary>
        /// <param name="info">The information.</param>
        internal ReportInfo(ReportRequestInfo info)
        {
            // Each value is copied only when the service marked it as set, so an unset field reads
            // as null instead of a default value.
            this.type = info.IsSetReportType() ? info.ReportType : null;
            this.processingStatus = info.IsSetReportProcessingStatus() ? info.ReportProcessingStatus : null;
            this.requestId = info.IsSetReportRequestId() ? info.ReportRequestId : null;
            this.generatedReportId = info.IsSetGeneratedReportId() ? info.GeneratedReportId : null;
            // Dates are turned into the machine's local time here; callers compare and display
            // them in local time, not UTC.
            this.startDate = info.IsSetStartDate() ? info.StartDate.ToLocalTime() : (DateTime?)null;
            this.endDate = info.IsSetEndDate() ? info.EndDate.ToLocalTime() : (DateTime?)null;
            this.submittedDate = info.IsSetSubmittedDate() ? info.SubmittedDate.ToLocalTime() : (DateTime?)null;
        }

        /// <summary>
        /// Gets the submitted date.
        /// </summary>
        /// <value>
        /// The submitted date.
        /// </value>
        public DateTime? SubmittedDate
        {
            get
            {
                return this.submittedDate;
            }
        }

        /// <summary>
        /// Gets the end date.
        /// </summary>
        /// <value>
        /// The end date.
        /// </value>
        public DateTime? EndDate
        {
            get
            {
                return this.endDate;
            }
        }

        /// <summary>
        /// Gets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        public DateTime? StartDate
        {
            get
            {
                return this.startDate;
            }
        }

        /// <summary>
        /// Gets the generated report identifier.
        /// </summary>
        /// <value>
        /// The generated report identifier.
        /// </value>
        public string GeneratedReportId
        {
            get
            {
                return this.generatedReportId;
            }
        }

        /// <summary>
        /// Gets the request identifier.
        /// </summary>
        /// <value>
        /// The request identifier.
        /// </value>
        public string RequestId
        {
            get
            {
                return this.requestId;
            }
        }

        /// <summary>
        /// Gets the processing status.
        /// </summary>
        /// <value>
        /// The processing status.
        /// </value>
        public string ProcessingStatus
        {
            get
            {
                return this.processingStatus;
            }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type
        {
            get
            {
                return this.type;
            }
        }

    }
}
