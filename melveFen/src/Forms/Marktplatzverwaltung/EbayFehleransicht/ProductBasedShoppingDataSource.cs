/*
 * Feeds a list view with products parsed from a JSON detail string and tracks which one the user
 * assigned. The constructor parses the products, then loads the category records for their
 * category IDs plus the given primary category on the given site. AssignedProduct and
 * OldAssignedProduct keep the IsSelected flags in step. Each new assignment raises DataChanged so
 * the view redraws with the highlight.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel;
using prireTec.classes.solsaTec;
using CYLATRO.Shared.Extensions;
using CYLATRO.Framework.Core.Tools.Linq;
using Newtonsoft.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public class ProductBasedShoppingDataSource : IListViewDataSource<PbsProductModel>
    {
        private readonly int _siteId;

        private PbsProductModel _assignedProduct;

        public IList<PbsProductModel> Products = new List<PbsProductModel>();

        private PbsProductModel _oldAssignedProduct;

        public ProductBasedShoppingDataSource(string detailInfo, int primaryCategoryId, int siteId)
        {
            _siteId = siteId;
            PrimaryCategoryId = primaryCategoryId;

            // Null or empty detail info leaves Products empty. Malformed JSON is only traced,
            // which also leaves it empty, while any other exception is traced and rethrown.
            if (!string.IsNullOrEmpty(detailInfo))
            {
                try
                {
                    var items = JsonConvert.DeserializeObject<IList<PbsProduct>>(detailInfo);
                    Products.AddRange(items.Select(item => new PbsProductModel(item)));
                }
                catch (JsonException e)
                {
                    Trace.WriteLine(e.Message);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                    throw;
                }
            }

            LoadCategories();
        }

        private void LoadCategories()
        {
            // For example, products in categories 10, 10 and 20 with PrimaryCategoryId 30 query
            // the IDs 10, 20 and 30 once each.
            Categories = cylatroEbay_xx_categoriesList.FindByCategoryIds(
                Products.Select(item => item.PrimaryCategoryId).Concat(PrimaryCategoryId.Yield()).Distinct(), _siteId);
        }

        public PbsProductModel AssignedProduct
        {
            get => _assignedProduct;
            set
            {
                // Null, and any product equal to the current one by Type, Title and Epid, is
                // ignored, so no event fires.
                if (value == null || (_assignedProduct != null && _assignedProduct.Equals(value)))
                {
                    return;
                }

                OldAssignedProduct = _assignedProduct;
                _assignedProduct = value;
                // Set after the OldAssignedProduct step, which clears the flag of the earlier old
                // product. If that earlier product is the new value, it is marked again here.
                _assignedProduct.IsSelected = true;
                Refresh();
            }
        }

        public PbsProductModel OldAssignedProduct
        {
            get => _oldAssignedProduct;
            set
            {
                if (_oldAssignedProduct != null)
                {
                    _oldAssignedProduct.IsSelected = false;
                }

                if (value != null)
                {
                    value.IsSelected = false;
                }

                _oldAssignedProduct = value;
            }
        }

        public int PrimaryCategoryId { get; }

        public IList<cylatroEbay_xx_categories> Categories { get; private set; }

        /// <inheritdoc />
        public IEnumerable<PbsProductModel> GetData() => Products;

        /// <inheritdoc />
        public int GetCount() => Products.Count;

        /// <inheritdoc />
        public event EventHandler<EventArgs> DataChanged;

        /// <inheritdoc />
        public void Refresh() => RaiseDataChanged();

        private void OnDataChanged(EventArgs args) => DataChanged?.Invoke(this, args);

        /// <summary>
        /// Raises the <see cref="DataChanged"/> event.
        /// </summary>
        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }
    }
}
