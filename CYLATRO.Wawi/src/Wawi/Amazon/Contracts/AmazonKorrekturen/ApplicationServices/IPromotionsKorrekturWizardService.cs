namespace CYLATRO.Wawi.Amazon.Contracts.AmazonKorrekturen.ApplicationServices
{
    /// <summary>
    /// Corrects the Amazon promotions of existing orders; offered by the WPF core when it is available.
    /// </summary>
    public interface IPromotionsKorrekturWizardService
    {
        void FixAmazonPromotions();
    }
}
