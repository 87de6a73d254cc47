/*
 * Holds a node's name and expanded state, plus a list type filled from any sequence of them.
 */
using System.Collections.Generic;

namespace melveFen.Forms;

public sealed class NodeStatus
{
    public string Name { get; set; }

    public bool Expanded { get; set; }
}

public sealed class NodeStatusList : List<NodeStatus>
{
    public NodeStatusList(IEnumerable<NodeStatus> collection) : base(collection)
    {
    }
}
