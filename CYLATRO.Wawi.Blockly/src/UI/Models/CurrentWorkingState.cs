/*
 * Data-contract snapshot of UI working state: the last focused tab id, the ids of open
 * directories, the open tabs, and the tree view width, which starts at 200.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Blockly.UI.Models;

[Serializable]
[DataContract(Name = "BlocklyWorkingState")]
internal class CurrentWorkingState
{
    [DataMember]
    public int LastTabFocusedId { get; set; }

    [DataMember]
    public ICollection<int> OpenDirectories { get; } = new List<int>();

    [DataMember]
    public ICollection<TabsState> OpenTabs { get; } = new List<TabsState>();

    [DataMember]
    public double TreeviewWidth { get; set; } = 200d;
}
