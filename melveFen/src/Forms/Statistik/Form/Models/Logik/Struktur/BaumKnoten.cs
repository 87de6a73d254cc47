using melveFen.Forms.Statistik.Form.VorlagenPicker;

namespace melveFen.Forms.Statistik.Form.Models.Logik.Struktur;

/// <summary>
/// A row of the template picker's trees, under the row whose <see cref="NodeId"/> its <see cref="ParentNodeId"/> names
/// (0: top level).
/// </summary>
public abstract class BaumKnoten : ITreeNode
{
    protected BaumKnoten(int nodeId, int parentNodeId, string name)
    {
        NodeId = nodeId;
        ParentNodeId = parentNodeId;
        Name = name;
    }

    public int NodeId { get; }

    public int ParentNodeId { get; }

    public string Name { get; }
}
