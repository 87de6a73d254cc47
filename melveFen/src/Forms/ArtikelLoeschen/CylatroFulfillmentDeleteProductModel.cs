using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails;
using prireTec.Collections;

namespace melveFen.Forms.ArtikelLoeschen
{
    /// <summary>
    /// The state of one delete run: an overall status text, a CurrentStatus value, a list of
    /// product keys and a queue of rows. Rows enter through AddProductToQueue, and per-product
    /// updates arrive through ProductStatusChangedAction, which the constructor points at
    /// OnProductStatusChangedAction and callers may replace. Each setter raises PropertyChanged
    /// with its own name, which the dialog watches for CurrentStatus.
    /// </summary>
    internal sealed class CylatroFulfillmentDeleteProductModel : ObservableObject, ICylatroFulfillmentDeleteProductModel
    {
        public CylatroFulfillmentDeleteProductModel()
        {
            // The queue is created once and has no setter, so the list the dialog binds to remains
            // the same instance.
            ProductQueue = new SimpleDeltaBindingList<CylatroFuflillmentDeleteProductItem>();
            ProductStatusChangedAction = OnProductStatusChangedAction;
        }

        private string _status;

        public string Status
        {
            get => _status;
            set
            {
                _status = value;
                RaisePropertyChanged(nameof(Status));
            }
        }

        private CylatroFulfillmentDeleteStatus _currentStatus;

        public CylatroFulfillmentDeleteStatus CurrentStatus
        {
            get => _currentStatus;
            set
            {
                _currentStatus = value;
                RaisePropertyChanged(nameof(CurrentStatus));
            }
        }

        private List<int> _productKeys;

        public List<int> ProductKeys
        {
            get => _productKeys;
            set
            {
                _productKeys = value;
                RaisePropertyChanged(nameof(ProductKeys));
            }
        }

        public SimpleDeltaBindingList<CylatroFuflillmentDeleteProductItem> ProductQueue { get; }

        public Action<int, CylatroFulfillmentDeleteProductStatus, string> ProductStatusChangedAction { get; set; }

        /// <summary>
        /// Produkt der Queue hinzufügen
        /// </summary>
        /// <param name="productInfo"></param>
        public void AddProductToQueue(ProductInfoDto productInfo)
        {
            // Rows are keyed by ProductKey: adding key 7 twice produces one row. A new row takes
            // the Sku as its name and starts as Wartend.
            if (ProductQueue.All(a => a.Id != productInfo.ProductKey))
            {
                ProductQueue.Add(new CylatroFuflillmentDeleteProductItem()
                {
                    Id = productInfo.ProductKey,
                    ProductName = productInfo.Sku,
                    ProductStatus = CylatroFulfillmentDeleteProductStatus.Wartend
                });
            }
        }

        private void OnProductStatusChangedAction(int id, CylatroFulfillmentDeleteProductStatus fulfillmentDeleteProductStatus, string message)
        {
            // An update for an id not in the queue is ignored.
            var product = ProductQueue.FirstOrDefault(a => a.Id == id);

            if (product != null)
            {
                // A null or empty message keeps the previous Meldung instead of clearing it.
                if (!string.IsNullOrEmpty(message))
                {
                    product.Meldung = message;
                }

                // The status is set after the message, so listeners reacting to ProductStatus
                // already see the new Meldung.
                product.ProductStatus = fulfillmentDeleteProductStatus;
            }
        }
    }
}
