namespace CYLATRO.Wawi.VoucherCloud.Contracts
{
    /// <summary>
    /// Whether the voucher cloud is set up for an action, and the message that says it is not.
    /// </summary>
    public interface IVoucherEinrichtungMessageService
    {
        bool HasEinrichtung();

        void ShowMessage(AufrufeTyp aufrufeTyp);

        /// <summary>True when the action can use the voucher cloud; otherwise the message is shown and false returned.</summary>
        bool ValidateEinrichtung(AufrufeTyp aufrufeTyp);
    }
}
