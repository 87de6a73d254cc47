using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels.LabelZuweisung;

/// <summary>
/// Assigns labels to objects and takes them off again (the workflow action "Label setzen").
/// </summary>
public interface ILabelService
{
    /// <summary>Assigns the label to each of the objects of the kind that do not have it yet.</summary>
    void AddLabelToObjects(LabelKey label, IEnumerable<int> objektKeys, LabelTyp typ);

    /// <summary>Takes the label off each of the objects of the kind.</summary>
    void RemoveLabelFromObjects(LabelKey label, IEnumerable<int> objektKeys, LabelTyp typ);
}
