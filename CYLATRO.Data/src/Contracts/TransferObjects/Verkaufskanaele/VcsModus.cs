namespace CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele
{
    /// <summary>
    /// How an Amazon account takes part in Amazon's VAT calculation service (pf_user.nVcsModus): not at all, with Amazon's
    /// invoices (VCS, its "com" and lite forms) or deciding per order. No file gives the numbers: chosen in the order of the
    /// names the callers use (the account's VCS reports, the take-over's invoice lock).
    /// </summary>
    public enum VcsModus
    {
        /// <summary>The account takes no part: no VCS report is fetched, no invoice is locked.</summary>
        None = 0,

        /// <summary>Amazon's VCS with the invoices of the Wawi uploaded.</summary>
        VcsCom = 1,

        /// <summary>Amazon creates the invoices itself; the Wawi's are not locked.</summary>
        Cs = 2,

        /// <summary>VCS Lite: every order's invoice is Amazon's, the Wawi's is locked.</summary>
        ClsLite = 3,

        /// <summary>Decided per order: locked where Amazon invoices it or ships it to one of the account's VCS countries.</summary>
        Auto = 4
    }
}
