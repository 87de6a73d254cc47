using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.TransferObject;

namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    /// <summary>
    /// A shop that items can be offered in.
    /// </summary>
    public class ShopDto
    {
        public ShopKey ShopKey { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Kind of shop; 0 is a Wawi shop.
        /// </summary>
        public int ShopTyp { get; set; }

        public string WebserverUrl { get; set; }

        public KategorieKey KategorieRootKey { get; set; }

        public DtoTrackingState DtoTrackingState { get; set; }
    }
}
