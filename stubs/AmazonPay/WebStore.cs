// Stand-in for Amazon Pay's API SDK (not served): the web store client and its requests and answers. Amazon Pay is not
// reached from this build: every call answers with status 503 and Amazon's error body saying so.
using System;
using System.Collections.Generic;
using Amazon.Pay.API.Types;
using Amazon.Pay.API.WebStore.Charge;
using Amazon.Pay.API.WebStore.Refund;
using Amazon.Pay.API.WebStore.Reports;
using Amazon.Pay.API.WebStore.Types;

namespace Amazon.Pay.API.WebStore
{
    public class WebStoreClient
    {
        private readonly ApiConfiguration _configuration;

        public WebStoreClient(ApiConfiguration configuration)
        {
            _configuration = configuration;
        }

        private T Unreachable<T>() where T : AmazonPayResponse, new()
        {
            return new T
            {
                Status = 503,
                RawResponse = "{\"reasonCode\":\"ServiceUnavailable\",\"message\":\"Amazon Pay (" + _configuration.Region + ", " + _configuration.Environment + ") ist von diesem Programm aus nicht erreichbar.\"}"
            };
        }

        public ChargeResponse GetCharge(string chargeId, Dictionary<string, string> headers = null) => Unreachable<ChargeResponse>();

        public RefundResponse GetRefund(string refundId, Dictionary<string, string> headers = null) => Unreachable<RefundResponse>();

        public RefundResponse CreateRefund(CreateRefundRequest request, Dictionary<string, string> headers = null) => Unreachable<RefundResponse>();

        public CreateReportResponse CreateReport(CreateReportRequest request, Dictionary<string, string> headers = null) => Unreachable<CreateReportResponse>();

        public GetReportsResponse GetReports(GetReportsRequest request, Dictionary<string, string> headers = null) => Unreachable<GetReportsResponse>();

        public GetReportDocumentResponse GetReportDocument(string reportDocumentId, Dictionary<string, string> headers = null) => Unreachable<GetReportDocumentResponse>();
    }
}

namespace Amazon.Pay.API.WebStore.Charge
{
    public class ChargeResponse : AmazonPayResponse
    {
        public string ChargeId { get; set; }

        public string ChargePermissionId { get; set; }
    }
}

namespace Amazon.Pay.API.WebStore.Refund
{
    public class CreateRefundRequest
    {
        public CreateRefundRequest(string chargeId, decimal amount, Currency currency)
        {
            ChargeId = chargeId;
            Amount = amount;
            Currency = currency;
        }

        public string ChargeId { get; }

        public decimal Amount { get; }

        public Currency Currency { get; }
    }

    public class RefundResponse : AmazonPayResponse
    {
        public string RefundId { get; set; }

        public string ChargeId { get; set; }
    }
}

namespace Amazon.Pay.API.WebStore.Types
{
    public enum ReportTypes
    {
        _GET_FLAT_FILE_OFFAMAZONPAYMENTS_SETTLEMENT_DATA_,
        _GET_FLAT_FILE_OFFAMAZONPAYMENTS_SANDBOX_SETTLEMENT_DATA_,
        _GET_FLAT_FILE_OFFAMAZONPAYMENTS_AUTHORIZATION_DATA_,
        _GET_FLAT_FILE_OFFAMAZONPAYMENTS_CAPTURE_DATA_,
        _GET_FLAT_FILE_OFFAMAZONPAYMENTS_REFUND_DATA_
    }

    public enum ProcessingStatus
    {
        CANCELLED,
        DONE,
        FATAL,
        IN_PROGRESS,
        IN_QUEUE
    }

    public class Report
    {
        public string ReportId { get; set; }

        public ReportTypes ReportType { get; set; }

        public DateTime CreatedTime { get; set; }

        public ProcessingStatus ProcessingStatus { get; set; }

        public DateTime ProcessingStartTime { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string ReportDocumentId { get; set; }
    }
}

namespace Amazon.Pay.API.WebStore.Reports
{
    public class CreateReportRequest
    {
        public CreateReportRequest(ReportTypes reportType, DateTime startTime, DateTime endTime)
        {
            ReportType = reportType;
            StartTime = startTime;
            EndTime = endTime;
        }

        public ReportTypes ReportType { get; }

        public DateTime StartTime { get; }

        public DateTime EndTime { get; }
    }

    public class CreateReportResponse : AmazonPayResponse
    {
        public string ReportId { get; set; }
    }

    public class GetReportsRequest
    {
        public GetReportsRequest(List<ReportTypes> reportTypes = null, List<ProcessingStatus> processingStatuses = null, DateTime? createdSince = null, DateTime? createdUntil = null, int? pageSize = null, string nextToken = null)
        {
            ReportTypes = reportTypes;
            ProcessingStatuses = processingStatuses;
            CreatedSince = createdSince;
            CreatedUntil = createdUntil;
            PageSize = pageSize;
            NextToken = nextToken;
        }

        public List<ReportTypes> ReportTypes { get; }

        public List<ProcessingStatus> ProcessingStatuses { get; }

        public DateTime? CreatedSince { get; set; }

        public DateTime? CreatedUntil { get; set; }

        public int? PageSize { get; }

        public string NextToken { get; }
    }

    public class GetReportsResponse : AmazonPayResponse
    {
        public List<Report> Reports { get; set; } = new List<Report>();

        public string NextToken { get; set; }
    }

    public class GetReportDocumentResponse : AmazonPayResponse
    {
        public string ReportDocumentId { get; set; }

        public string CompressionAlgorithm { get; set; }

        public string URL { get; set; }
    }
}
