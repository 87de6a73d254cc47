using System;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Product
{
    /// <summary>The outcome of sending an article to the fulfillment network as the merchant's product.</summary>
    public class CreateOrUpdateResult
    {
        /// <summary>Whether the network created the product or updated the one it had.</summary>
        public enum OperationKind
        {
            Create,
            Update
        }

        public bool Successful { get; set; }

        public OperationKind Operation { get; set; }

        /// <summary>The product's id in the network (the article's tArtikel.cJfpid).</summary>
        public string Jfsku { get; set; }

        /// <summary>Why the network did not take the product; set when <see cref="Successful"/> is false.</summary>
        public Exception Exception { get; set; }
    }
}
