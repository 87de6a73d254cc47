namespace CYLATRO.Data.Contracts.TransferObjects.CommonSelectors
{
    /// <summary>
    /// The kind of a shop (tShop.nTyp). Only the members the built code names; 0 is a Wawi shop (as ShopDto says),
    /// the number of ModulEigeneDatenbank is given by no file and chosen.
    /// </summary>
    public enum ShopTyp
    {
        Wawi = 0,
        ModulEigeneDatenbank = 99,
    }
}
