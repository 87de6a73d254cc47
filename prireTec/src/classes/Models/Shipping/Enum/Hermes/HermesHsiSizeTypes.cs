namespace prireTec.classes.Models.Shipping.Enum.Hermes
{
    /// <summary>
    /// Die Paketklassen von Hermes HSI, wie sie bei der Versandart gespeichert werden.
    /// </summary>
    public enum HermesHsiSizeTypes
    {
        XS,
        S,
        M,
        L,
        XL
    }
}
