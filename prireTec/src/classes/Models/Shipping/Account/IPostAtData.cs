namespace prireTec.classes.Models.Shipping.Account
{
    /// <summary>
    /// Die Zugangsdaten eines Kontos der Österreichischen Post: die Organisationseinheit (GUID).
    /// </summary>
    public interface IPostAtData
    {
        string cOrgUnitGuid { get; set; }
    }
}
