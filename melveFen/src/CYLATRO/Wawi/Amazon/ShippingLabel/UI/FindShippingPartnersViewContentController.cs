/*
 * Holds the carriers a lookup found; the view's content is this same list, so entries added to it
 * show directly.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;

namespace CYLATRO.Wawi.Amazon.ShippingLabel.UI
{
    /// <summary>
    /// The content of the carrier lookup: the carriers found.
    /// </summary>
    public class FindShippingPartnersViewContentController : IContentController
    {
        /// <summary>
        /// Get-only and never null; the dialog clears it and refills it in place.
        /// </summary>
        public List<ShippingProviderVersandartMappingEntity> ShippingProviders { get; } = new List<ShippingProviderVersandartMappingEntity>();

        public object ContentViewModel => ShippingProviders;

        public void Initialize()
        {
        }
    }
}
