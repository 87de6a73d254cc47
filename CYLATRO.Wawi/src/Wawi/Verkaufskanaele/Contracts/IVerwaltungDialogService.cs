using CYLATRO.Data.Contracts.TransferObjects.Distribution;

namespace CYLATRO.Wawi.Verkaufskanaele.Contracts
{
    /// <summary>
    /// Opens the settings of the sales channels of a kind.
    /// </summary>
    public interface IVerwaltungDialogService
    {
        void ShowDialog(DistributionType distributionType);
    }
}
