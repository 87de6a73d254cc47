/*
 * NUnit test checking that loading collection accounts on the model raises its change event; the
 * service is an NSubstitute fake that returns default values.
 */
using CYLATRO.Wawi.SammelkontenVerwaltung.Presentation;
using CYLATRO.Wawi.SammelkontenVerwaltung.Domain;
using NSubstitute;
using NUnit.Framework;
using System;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Unittests.Domain
{
    [TestFixture]
    public class SammelkontenVerwaltungModelTest
    {
        [Test]
        public void GetAvailableSammelkonten_ValidDataGateWayIsAssigned_DatagatewayReturnsExpectedValue()
        {
            var sut = new SammelkontenVerwaltungModel(Substitute.For<ISammelkontenVerwaltungService>());

            // The local function captures this flag, so the assertion can see whether the handler
            // ran.
            var wasCalled = false;
            void Sut_OnCurrentSammelkontenVerwaltungChanged(object sender, EventArgs args)
            {
                wasCalled = true;
            }

            sut.CurrentSammelkontenVerwaltungChanged += Sut_OnCurrentSammelkontenVerwaltungChanged;
            // Subscription has to happen before this call, or the event fires with no listener and
            // the flag stays false.
            sut.LoadSammelkonten();

            Assert.True(wasCalled);
        }
    }
}
