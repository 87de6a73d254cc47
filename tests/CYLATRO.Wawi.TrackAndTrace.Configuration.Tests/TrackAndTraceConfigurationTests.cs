/*
 * Checks three parts of the tracking configuration contract: the display name of a provider enum
 * field, and when a configuration state and a configuration count as valid.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;
using NUnit.Framework;

namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Tests
{
    [TestFixture]
    public class TrackAndTraceConfigurationTests
    {
        [Test]
        public void TrackAndTraceProvider_DisplayName_ComesFromResources()
        {
            // Reads the DisplayAttribute off the enum field by reflection; GetName must yield the
            // resource key text.
            var display = typeof(TrackAndTraceProvider).GetField(nameof(TrackAndTraceProvider.DPD)).GetCustomAttribute<DisplayAttribute>();

            Assert.That(display.GetName(), Is.EqualTo("TrackAndTraceProvider_DPD_DisplayText"));
        }

        [Test]
        public void ConfigurationState_WithoutLicense_IsNotValid()
        {
            var state = new TrackAndTraceConfigurationState(false, true, new string[0], true, "Tracking");

            Assert.That(state.IsValid, Is.False);
        }

        [Test]
        public void Configuration_NeedsEnabledAndProvider()
        {
            // Each object lacks one of the two conditions: the first has no provider, and the
            // second never sets IsEnabled.
            var ohneProvider = new TrackAndTraceConfiguration { kVersandart = 1, IsEnabled = true };
            var deaktiviert = new TrackAndTraceConfiguration { kVersandart = 1, TrackAndTraceProviderType = TrackAndTraceProvider.GLS };

            Assert.That(ohneProvider.IsValid, Is.False);
            Assert.That(deaktiviert.IsValid, Is.False);
        }
    }
}
