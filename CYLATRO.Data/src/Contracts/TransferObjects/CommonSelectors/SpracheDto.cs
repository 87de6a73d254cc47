using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    /// <summary>
    /// A language of the Wawi.
    /// </summary>
    public class SpracheDto
    {
        public SpracheKey SpracheKey { get; set; }

        public string SpracheBezeichnung { get; set; }
    }
}
