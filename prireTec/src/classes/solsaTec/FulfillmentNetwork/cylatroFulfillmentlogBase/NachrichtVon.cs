namespace prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillmentlogBase
{
    /// <summary>
    /// Who a fulfilment log entry comes from (dbo.tFulfillmentLog.nNachrichtVon), numbered as 032's
    /// DbLogItem.MessageFromEnum that writes it; the view shows the name.
    /// </summary>
    public enum NachrichtVon
    {
        DasNetzwerk = 0,
        DieWawi = 1,
        DieVerbindung = 2,
        DerFulfiller = 3,
        DasProgramm = 4
    }
}
