/*
 * Wraps one product read from JSON as a list row. The constructor builds the open-on-eBay action,
 * the attribute rows and three GTIN groups once, while the plain columns read the JSON object
 * live. Two models count as equal when Type, Title and Epid match, which
 * ProductBasedShoppingDataSource uses to ignore reassigning the same product. IsSelected, set by
 * that data source, drives the highlight in BeforeRender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Linq;
using Json = melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel
{
    public class PbsProductModel : IListViewCustomRendering, IEquatable<PbsProductModel>
    {
        private readonly Json.PbsProduct _pbsProduct;
        public readonly IList<PbsAttributeModel> AttributteList = new List<PbsAttributeModel>();

        public IList<PbsGtinModel> Gtins = new List<PbsGtinModel>();

        public PbsProductModel(Json.PbsProduct pbsProduct)
        {
            _pbsProduct = pbsProduct;

            // new Uri throws when EbayProductURL is null or not an absolute URI, so such a product
            // cannot be constructed.
            URL = ListViewActionFactory.FromUri("Auf eBay öffnen", new Uri(_pbsProduct.EbayProductURL));
            // Without an AttributeList the attribute rows stay empty.
            if (_pbsProduct.AttributeList != null)
            {
                AttributteList.AddRange(_pbsProduct.AttributeList.Select(item => new PbsAttributeModel(item)));
            }

            // The groups always come in the order ISBN, EAN, UPC. When Gtins is null, each group
            // gets an empty number list instead.
            Gtins.Add(new PbsGtinModel("ISBN", _pbsProduct.Gtins?.IsbnList.Select(item => new PbsGtinNummerModel(item)).ToList() ?? new List<PbsGtinNummerModel>()));
            Gtins.Add(new PbsGtinModel("EAN", _pbsProduct.Gtins?.EanList.Select(item => new PbsGtinNummerModel(item)).ToList() ?? new List<PbsGtinNummerModel>()));
            Gtins.Add(new PbsGtinModel("UPC", _pbsProduct.Gtins?.UpcList.Select(item => new PbsGtinNummerModel(item)).ToList() ?? new List<PbsGtinNummerModel>()));

            IsSelected = false;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        [ListViewColumn("Type", IsEditable = false)]
        public string Type => _pbsProduct.Type;

        /// <summary>
        /// Gets the title.
        /// </summary>
        [ListViewColumn("Titel", IsEditable = false)]
        public string Title => _pbsProduct.Title;

        /// <summary>
        /// Gets the epid.
        /// </summary>
        [ListViewColumn("EPID", IsEditable = false)]
        public string Epid => _pbsProduct.Epid;

        /// <summary>
        /// Gets the EbayProductURL.
        /// </summary>
        [ListViewColumn("URL", IsEditable = false)]
        public IListViewAction URL { get; private set; }

        /// <summary>
        /// Gets the primary category id.
        /// </summary>
        [ListViewColumn("PrimaryCategoryId", IsEditable = false)]
        public int PrimaryCategoryId => _pbsProduct.PrimaryCategoryId;

        /// <summary>
        /// Gets the first bild.
        /// </summary>
        public string ImageUrl => _pbsProduct.ImageList.FirstOrDefault(item => !string.IsNullOrWhiteSpace(item.Url))?.Url;

        /// <summary>
        /// Gets the attribute list.
        /// </summary>
        public IList<PbsAttributeModel> AttributeList => AttributteList;

        /// <summary>
        /// Not part of equality or the hash, so toggling it does not change how products compare.
        /// </summary>
        public bool IsSelected { get; set; }

        #region IEquatable

        /// <inheritdoc />
        public bool Equals(PbsProductModel other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // string.Equals compares ordinally and case-sensitively; two null titles count as
            // equal.
            return string.Equals(Type, other.Type) && string.Equals(Title, other.Title) && string.Equals(Epid, other.Epid);
        }

        #endregion

        public void BeforeRender(ListViewRenderArgs args)
        {
            // Unselected rows keep the default background.
            if (IsSelected)
            {
                args.BackgroundColor = Color.GreenYellow;
            }
        }

        #region Equals

        /// <summary>
        /// The static object.Equals checks for null and for the same reference, then calls the
        /// overridden Equals(object), so == works with null on either side.
        /// </summary>
        public static bool operator ==(PbsProductModel left, PbsProductModel right) => Equals(left, right);

        public static bool operator !=(PbsProductModel left, PbsProductModel right) => !Equals(left, right);

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type check: an instance of a derived class never equals a base instance here.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((PbsProductModel)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Uses the same three fields as Equals, so equal models hash alike. unchecked lets the
            // multiplication by 397 wrap on overflow instead of throwing, even in a checked build.
            unchecked
            {
                // A null field contributes 0.
                var hashCode = Type != null ? Type.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (Title != null ? Title.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Epid != null ? Epid.GetHashCode() : 0);
                return hashCode;
            }
        }

        #endregion
    }
}
