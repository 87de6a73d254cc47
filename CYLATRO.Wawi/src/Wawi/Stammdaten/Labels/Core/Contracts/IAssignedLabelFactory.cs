using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Stammdaten.Labels.Core.Contracts
{
    /// <summary>
    /// Assigns labels to the object of its context.
    /// </summary>
    public interface IAssignedLabelFactory
    {
        IAssignedLabel CreateContextAssignedLabel(LabelKey labelKey);
    }
}
