using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    /// <summary>
    /// A supplier as the selector lists show it.
    /// </summary>
    public class LieferantDto : IDeepCloneable<LieferantDto>
    {
        public LieferantKey LieferantKey { get; set; }

        public string Firma { get; set; }

        /// <summary>
        /// Keys are immutable, so the copy shares them.
        /// </summary>
        public LieferantDto DeepClone()
        {
            return new LieferantDto { LieferantKey = this.LieferantKey, Firma = this.Firma };
        }
    }
}
