namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop
{
    /// <summary>An SCX channel of a seller shop (dbo.tShopScx.cChannel), with the name the Wawi shows for it.</summary>
    public class ScxChannelDto
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }
    }
}
