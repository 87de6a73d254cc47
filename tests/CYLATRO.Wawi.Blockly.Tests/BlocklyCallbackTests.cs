using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Blockly.Blocks;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Blockly.Tests
{
    public class Kunde
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The editor page's request for the display path of a field, answered through the container as the page's
    /// callbacks are.
    /// </summary>
    public class BlocklyCallbackTests
    {
        private class RegistrationsModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                var registrations = Substitute.For<IBlocklyExtendedRegistrationsService>();
                registrations.GetEntityType("Kunde").Returns(typeof(Kunde));
                typeRegistrar.AddSingleton(registrations);
            }
        }

        [OneTimeSetUp]
        public void LoadModules()
        {
            DiContainer.Instance.LoadModules(new ModuleBase[] { new RegistrationsModule() });
        }

        private static Task<JToken> DisplayPath(string entityType, string path)
        {
            return new GetObjectTreeDisplayPathCallback().CallbackAsync(new JObject { ["EntityType"] = entityType, ["Path"] = path });
        }

        [Test]
        public async Task DisplayPath_WithoutEntityType_AnswersTypeMissing()
        {
            var answer = await DisplayPath(null, "Name");

            Assert.That((string)answer["Value"], Is.EqualTo("<type missing>"));
            Assert.That((bool)answer["HasError"], Is.False);
        }

        [Test]
        public async Task DisplayPath_UnknownTypeOrProperty_AnswersAnError()
        {
            var unknownType = await DisplayPath("Lieferant", "Name");
            var unknownProperty = await DisplayPath("Kunde", "Telefon");

            Assert.That((bool)unknownType["HasError"], Is.True);
            Assert.That((string)unknownProperty["Value"], Is.EqualTo("<?>"));
            Assert.That((bool)unknownProperty["HasError"], Is.True);
        }
    }
}
