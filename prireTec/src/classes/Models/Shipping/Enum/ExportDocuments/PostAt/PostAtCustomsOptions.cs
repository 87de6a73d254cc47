namespace prireTec.classes.Models.Shipping.Enum.ExportDocuments.PostAt
{
    /// <summary>
    /// Die Art der Sendung in der Zollerklärung der Post AT, wie bei der Versandart gespeichert; die Nummern sind die der
    /// Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum PostAtCustomsOptions
    {
        Standard = 0,
        Present = 1,
        Documents = 2,
        Sample = 3,
        ReturnGoods = 4,
    }
}
