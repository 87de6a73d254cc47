namespace CYLATRO.Wawi.Blockly.Core.Contracts.Models
{
    /// <summary>
    /// A script or a folder of the Blockly script tree.
    /// </summary>
    public interface IBlocklyItem
    {
        string Name { get; set; }
    }
}
