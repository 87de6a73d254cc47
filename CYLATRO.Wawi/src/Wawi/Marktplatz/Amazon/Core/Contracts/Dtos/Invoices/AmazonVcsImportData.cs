using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices
{
    /// <summary>
    /// The Amazon service's answer to the VCS fetch (holVCSPos.php): the VCS positions after the message id the call sent,
    /// at most a hundred at a time.
    /// </summary>
    public class AmazonVcsImportData
    {
        public List<AmazonVcsImportEntity> Entities { get; set; } = new List<AmazonVcsImportEntity>();
    }
}
