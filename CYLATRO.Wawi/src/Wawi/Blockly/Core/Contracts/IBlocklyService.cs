namespace CYLATRO.Wawi.Blockly.Core.Contracts
{
    /// <summary>
    /// Checks Blockly scripts.
    /// </summary>
    public interface IBlocklyService
    {
        /// <summary>
        /// True when <paramref name="xml"/> is a script the Blockly editor can load; else the reasons.
        /// </summary>
        bool ValidateXmlForBlockly(string xml, out string[] errorMessages);
    }
}
