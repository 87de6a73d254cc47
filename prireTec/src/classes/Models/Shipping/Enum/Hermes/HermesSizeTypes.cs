namespace prireTec.classes.Models.Shipping.Enum.Hermes
{
    /// <summary>
    /// Die Paketklassen von Hermes, wie sie bei der Versandart gespeichert werden.
    /// </summary>
    public enum HermesSizeTypes
    {
        XS,
        S,
        M,
        L,
        XL
    }
}
