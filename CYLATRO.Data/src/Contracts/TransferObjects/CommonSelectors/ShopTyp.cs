namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    /// <summary>
    /// The kind of a shop (tShop.nTyp). Only the members the built code names; 0 is a Wawi shop (as ShopDto says),
    /// the numbers of the others are given by no file and chosen. UX is the POS kind (the sync log viewer's POS group).
    /// </summary>
    public enum ShopTyp
    {
        Wawi = 0,
        ModulEigeneDatenbank = 99,
        UX = 1,
        SCX = 2,
        DBES = 3,
        CONNECTOR = 4,
        SHOPMETA = 5,
        LIGHT = 6,
        /// <summary>An online shop (the category descriptions' channel picker asks for it; its number is chosen).</summary>
        Online = 7,
    }
}
