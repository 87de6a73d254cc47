using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Stammdaten.Labels.Core.Contracts
{
    /// <summary>
    /// A label assigned to one object.
    /// </summary>
    public interface IAssignedLabel
    {
        LabelKey LabelKey { get; }
    }
}
