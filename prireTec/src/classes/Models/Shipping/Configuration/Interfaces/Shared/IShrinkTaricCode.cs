namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Zolltarifnummer wird in den Exportdokumenten auf die Länge gekürzt, die der Versanddienstleister annimmt.
    /// </summary>
    public interface IShrinkTaricCode
    {
        bool ShrinkTaricCode { get; set; }
    }
}
