/*
 * NUnit test verifying that the service passes GetAvailableSammelkonten through to its data
 * gateway exactly once and returns the gateway's result unchanged.
 */
using CYLATRO.Data.Contracts.TransferObjects.Steuer;
using CYLATRO.Wawi.SammelkontenVerwaltung.Domain;
using CYLATRO.Wawi.SammelkontenVerwaltung.Repository;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Unittests.Domain
{

    [TestFixture]
    public class SammelkontenVerwaltungServiceTests
    {
        [Test]
        public void GetAvailableSammelkonten_ValidDataGateWayIsAssigned_DatagatewayReturnsExpectedValue()
        {
            var repositoryFake = Substitute.For<ISammelkontenVerwaltungDataGateway>();
            var sut = new SammelkontenVerwaltungService(repositoryFake);

            var expected = new[] { new SteuerSammelkontenVerwaltungDto(), new SteuerSammelkontenVerwaltungDto() };
            // ReturnsForAnyArgs makes the fake return this two-element array whatever arguments
            // are passed.
            repositoryFake.GetAvailableSammelkonten().ReturnsForAnyArgs(expected);

            //Act
            var actual = sut.GetAvailableSammelkonten();

            //Assert
            repositoryFake.Received(1).GetAvailableSammelkonten();
            // The comparison goes element by element in order, so a reordered or filtered result
            // would fail.
            CollectionAssert.AreEqual(expected, actual);
        }
    }

}
