using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// What the Blockly editor page is built from: the toolbox, the block registrations, custom scripts and the
    /// texts of the blocks; it also answers the page's callback requests.
    /// </summary>
    public interface IBlocklyDesigner
    {
        /// <summary>
        /// The answer of the callback registered for <paramref name="actionName"/>; null when there is none.
        /// </summary>
        Task<JToken> SendCallbackAsync(string actionName, JToken data);

        string GenerateToolBox();

        string GenerateRegistration();

        /// <summary>
        /// Scripts the page loads besides Blockly, by name.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> GenerateCustomJsFiles();

        IEnumerable<IBlockCategory> GetBlockCategoryMapping();

        /// <summary>
        /// Texts of the page by their message key, read when the page is built.
        /// </summary>
        IEnumerable<KeyValuePair<string, System.Func<string>>> GetLocalizations();
    }
}
