using System;
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails
{
    /// <summary>
    /// What the fulfillment network's deletion of products reads and reports to: the products to delete, the queue
    /// of the products it works on, each product's state and the state of the whole run.
    /// </summary>
    public interface ICylatroFulfillmentDeleteProductModel
    {
        /// <summary>The text of the run's state.</summary>
        string Status { get; set; }

        CylatroFulfillmentDeleteStatus CurrentStatus { get; set; }

        /// <summary>The keys of the products to delete.</summary>
        List<int> ProductKeys { get; }

        /// <summary>Reports a product's state by its key, with a message (an empty one keeps the last).</summary>
        Action<int, CylatroFulfillmentDeleteProductStatus, string> ProductStatusChangedAction { get; }

        /// <summary>Queues a product (each key once).</summary>
        void AddProductToQueue(ProductInfoDto productInfo);
    }
}
