/*
 * Data-contract record of one open tab, identified only by its script key.
 */
using System;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Blockly.UI.Models;

[Serializable]
[DataContract(Name = "BlocklyTabsState")]
internal class TabsState
{
    [DataMember]
    public int ScriptKey {get;set;}

}
