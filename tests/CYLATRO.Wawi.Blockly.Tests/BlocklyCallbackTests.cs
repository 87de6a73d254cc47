/*
 * Sends GetObjectTreeDisplayPath callbacks through the designer resolved after the core start, and
 * checks the Value and HasError fields of the JSON answer. Kunde and Adresse form a two-level
 * object graph that matches the path Adresse.Ort used below.
 */
using System.Threading.Tasks;
using CYLATRO.Blockly;
using CYLATRO.Infrastructure.Ioc;
using melveFen.WawiKern;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace CYLATRO.Wawi.Blockly.Tests
{
    public class Kunde
    {
        public string Name { get; set; }

        public Adresse Adresse { get; set; }
    }

    public class Adresse
    {
        public string Ort { get; set; }
    }

    /// <summary>
    /// The editor page's request for the display path of a field, answered by the callback that the Blockly module
    /// registers with the engine at the core's start; the entity types are the program's own (CYLATRO.*).
    /// </summary>
    public class BlocklyCallbackTests
    {
        /// <summary>
        /// Runs the core start before resolving the designer, as every test here does, so no test
        /// relies on another having started it.
        /// </summary>
        private static Task<JToken> DisplayPath(string entityType, string path)
        {
            WawiKernStartup.Run(0, false);
            return DiContainer.Instance.GetInstance<IBlocklyDesigner>()
                .SendCallbackAsync("GetObjectTreeDisplayPath", new JObject { ["EntityType"] = entityType, ["Path"] = path });
        }

        [Test]
        public async Task DisplayPath_JoinsTheElementsOfAPath()
        {
            var answer = await DisplayPath("Kunde", "Adresse.Ort");

            Assert.That((string)answer["Value"], Is.EqualTo("Adresse/Ort"));
            Assert.That((bool)answer["HasError"], Is.False);
        }

        [Test]
        public async Task DisplayPath_WithoutEntityType_AnswersTypeMissing()
        {
            var answer = await DisplayPath(null, "Name");

            // A null entity type is not an error: the answer is the marker text, with HasError
            // false.
            Assert.That((string)answer["Value"], Is.EqualTo("<type missing>"));
            Assert.That((bool)answer["HasError"], Is.False);
        }

        [Test]
        public async Task DisplayPath_UnknownTypeOrProperty_AnswersAnError()
        {
            var unknownType = await DisplayPath("Lieferant", "Name");
            var unknownProperty = await DisplayPath("Kunde", "Telefon");

            Assert.That((bool)unknownType["HasError"], Is.True);
            // An unknown property gives the marker <?> as its value and sets HasError; for the
            // unknown type only the flag is checked.
            Assert.That((string)unknownProperty["Value"], Is.EqualTo("<?>"));
            Assert.That((bool)unknownProperty["HasError"], Is.True);
        }

        [Test]
        public async Task UnknownAction_GetsNoAnswer()
        {
            WawiKernStartup.Run(0, false);

            // An action name the callback does not handle is answered with null rather than with
            // an error object.
            Assert.That(await DiContainer.Instance.GetInstance<IBlocklyDesigner>().SendCallbackAsync("Unbekannt", new JObject()), Is.Null);
        }
    }
}
