namespace CYLATRO.Wawi.VoucherCloud.Contracts
{
    /// <summary>
    /// The action that needs the voucher cloud to be set up.
    /// </summary>
    public enum AufrufeTyp
    {
        /// <summary>Paying a credit note out as a voucher.</summary>
        CreateAusgangszahlung
    }
}
