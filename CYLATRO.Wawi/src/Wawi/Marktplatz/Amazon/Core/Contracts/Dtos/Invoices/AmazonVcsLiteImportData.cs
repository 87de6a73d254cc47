using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices
{
    /// <summary>
    /// One VCS Lite report as the Amazon service sends it (ea/amazon/vcs/invoice): its number, after which the next fetch
    /// asks, and its positions.
    /// </summary>
    public class AmazonVcsLiteImportData
    {
        public long Id { get; set; }

        public List<AmazonVcsLiteImportEntity> Data { get; set; } = new List<AmazonVcsLiteImportEntity>();
    }
}
