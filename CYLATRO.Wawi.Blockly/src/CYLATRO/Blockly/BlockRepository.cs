/*
 * Supplies the Blockly editor page with its toolbox XML, the category names, Blockly's German
 * message script, and a dispatcher for the page's callback requests. The toolbox and the category
 * names come from two static arrays that are linked by message key. RegisterCallback builds a
 * callback through the service container and stores a delegate under its action name.
 * SendCallbackAsync later looks that delegate up. The callback table belongs to each instance,
 * while the categories are shared by all instances.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// The blocks of the Blockly editor page and the callbacks that answer its requests. The toolbox offers Blockly's
    /// own blocks (blocks_compressed.js) by category, their texts in German from Blockly's messages (BlocklyHtml/msg/de.js
    /// beside this assembly), the categories' names from <see cref="GetLocalizations" />.
    /// </summary>
    public class BlockRepository : IBlockRepository, IBlocklyDesigner
    {
        /// <summary>
        /// The array order is the toolbox order. The colours are Blockly message references that
        /// the page resolves. The two categories with a Custom value have no blocks, and Blockly
        /// fills them itself.
        /// </summary>
        private static readonly BlockCategory[] Categories =
        {
            new BlockCategory("CYLATRO_KATEGORIE_LOGIK", "%{BKY_LOGIC_HUE}", null,
                Blocks("controls_if", "logic_compare", "logic_operation", "logic_negate", "logic_boolean", "logic_null", "logic_ternary")),
            new BlockCategory("CYLATRO_KATEGORIE_SCHLEIFEN", "%{BKY_LOOPS_HUE}", null,
                Blocks("controls_repeat_ext", "controls_whileUntil", "controls_for", "controls_forEach", "controls_flow_statements")),
            new BlockCategory("CYLATRO_KATEGORIE_MATHEMATIK", "%{BKY_MATH_HUE}", null,
                Blocks("math_number", "math_arithmetic", "math_single", "math_round", "math_modulo", "math_constrain", "math_random_int")),
            new BlockCategory("CYLATRO_KATEGORIE_TEXT", "%{BKY_TEXTS_HUE}", null,
                Blocks("text", "text_join", "text_append", "text_length", "text_isEmpty", "text_indexOf", "text_charAt", "text_getSubstring", "text_changeCase", "text_trim")),
            new BlockCategory("CYLATRO_KATEGORIE_LISTEN", "%{BKY_LISTS_HUE}", null,
                Blocks("lists_create_with", "lists_repeat", "lists_length", "lists_isEmpty", "lists_indexOf", "lists_getIndex", "lists_setIndex", "lists_getSublist", "lists_sort")),
            new BlockCategory("CYLATRO_KATEGORIE_VARIABLEN", "%{BKY_VARIABLES_HUE}", "VARIABLE"),
            new BlockCategory("CYLATRO_KATEGORIE_FUNKTIONEN", "%{BKY_PROCEDURES_HUE}", "PROCEDURE"),
        };

        /// <summary>
        /// Each key must equal a NameKey above, because the toolbox writes the name as "%{BKY_" +
        /// key + "}" and the page looks it up among these texts.
        /// </summary>
        private static readonly KeyValuePair<string, Func<string>>[] CategoryNames =
        {
            Text("CYLATRO_KATEGORIE_LOGIK", "Logik"),
            Text("CYLATRO_KATEGORIE_SCHLEIFEN", "Schleifen"),
            Text("CYLATRO_KATEGORIE_MATHEMATIK", "Mathematik"),
            Text("CYLATRO_KATEGORIE_TEXT", "Text"),
            Text("CYLATRO_KATEGORIE_LISTEN", "Listen"),
            Text("CYLATRO_KATEGORIE_VARIABLEN", "Variablen"),
            Text("CYLATRO_KATEGORIE_FUNKTIONEN", "Funktionen"),
        };

        /// <summary>
        /// Action names are compared ordinally and case-sensitively, so "load" and "Load" are two
        /// different actions.
        /// </summary>
        private readonly ConcurrentDictionary<string, Func<JToken, Task<JToken>>> _callbacks =
            new ConcurrentDictionary<string, Func<JToken, Task<JToken>>>(StringComparer.Ordinal);

        private readonly IServiceProvider _services;

        public BlockRepository(IServiceProvider services)
        {
            _services = services;
        }

        /// <summary>
        /// The callback is made by the container; a later callback with the same action replaces the earlier one.
        /// </summary>
        public void RegisterCallback<TCallback>()
            where TCallback : class
        {
            // TCallback is only constrained to class, so ActionName and CallbackAsync are bound at
            // run time. A type without them fails when registered or first called, not at compile
            // time.
            dynamic callback = ActivatorUtilities.CreateInstance<TCallback>(_services);
            string actionName = callback.ActionName;
            // The delegate captures this one instance, so all requests for the action share it.
            // The cast expects the Task<JToken> that BlocklyCallbackBase returns.
            _callbacks[actionName] = data => (Task<JToken>)callback.CallbackAsync(data, CancellationToken.None);
        }

        public Task<JToken> SendCallbackAsync(string actionName, JToken data)
        {
            // An unregistered action gives a completed task with null rather than an exception.
            return _callbacks.TryGetValue(actionName, out var callback) ? callback(data) : Task.FromResult<JToken>(null);
        }

        public string GenerateToolBox()
        {
            var toolbox = new StringBuilder("<xml id=\"toolbox\" style=\"display: none\">").AppendLine();
            foreach (var category in Categories)
            {
                // For the first category this writes `<category
                // name="%{BKY_CYLATRO_KATEGORIE_LOGIK}" colour="%{BKY_LOGIC_HUE}"`. Name and
                // colour are written unescaped.
                toolbox.Append("  <category name=\"%{BKY_").Append(category.NameKey).Append("}\" colour=\"").Append(category.Colour).Append('"');
                if (category.Custom != null)
                {
                    // Custom categories are closed on the same line and list no blocks.
                    toolbox.Append(" custom=\"").Append(category.Custom).AppendLine("\"></category>");
                    continue;
                }

                toolbox.AppendLine(">");
                // Every entry in Categories is built by Blocks, so the cast to BlockDefinition
                // holds.
                foreach (var block in category.BlockDefinitions.Cast<BlockDefinition>())
                {
                    // Escape turns characters such as quotes and angle brackets into entities, so
                    // a block type cannot break the attribute.
                    toolbox.Append("    <block type=\"").Append(SecurityElement.Escape(block.Type)).AppendLine("\"></block>");
                }

                toolbox.AppendLine("  </category>");
            }

            return toolbox.AppendLine("</xml>").ToString();
        }

        /// <summary>
        /// Blockly's own blocks are registered by blocks_compressed.js; there are no others to register.
        /// </summary>
        public string GenerateRegistration()
        {
            return "'use strict';" + Environment.NewLine;
        }

        /// <summary>
        /// Blockly's German messages, when they ship beside this assembly.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> GenerateCustomJsFiles()
        {
            // If the directory is null, the path stays relative. The file is read only when the
            // sequence is enumerated.
            var messages = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, "BlocklyHtml", "msg", "de.js");
            if (File.Exists(messages))
            {
                // A missing file yields no script rather than an error.
                yield return new KeyValuePair<string, string>("msg_de", File.ReadAllText(messages, Encoding.UTF8));
            }
        }

        public IEnumerable<IBlockCategory> GetBlockCategoryMapping() => Categories;

        public IEnumerable<KeyValuePair<string, Func<string>>> GetLocalizations() => CategoryNames;

        private static BlockDefinition[] Blocks(params string[] types) => types.Select(type => new BlockDefinition(type)).ToArray();

        private static KeyValuePair<string, Func<string>> Text(string key, string text) => new KeyValuePair<string, Func<string>>(key, () => text);
    }
}
