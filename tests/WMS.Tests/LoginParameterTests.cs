/*
 * Checks that the login validator accepts a full argument list, and that it rejects a short one
 * with an Error that names the missing fields in order.
 */
using System.Collections.Generic;
using melveFen.WPF.Login;
using NSubstitute;
using NUnit.Framework;
using WMS.Login;

namespace WMS.Tests
{
    /// <summary>
    /// The start arguments of the parameterised WMS login: program, profile, database, user,
    /// password and warehouse are required.
    /// </summary>
    [TestFixture]
    public class LoginParameterTests
    {
        [Test]
        public void ValidateParameter_AcceptsCompleteArgumentsAndNamesTheMissingOnes()
        {
            var vollstaendig = new WMSLoginValidator(Substitute.For<ILoginViewModel>());
            // Eight arguments pass, and Error then stays null or empty.
            Assert.That(vollstaendig.ValidateParameter(new List<string> { "WMS.exe", "Standard", "eazybusiness", "admin", "geheim", "Lager 1", "1", "7" }), Is.True);
            Assert.That(vollstaendig.Error, Is.Null.Or.Empty);

            var ohneLager = new WMSLoginValidator(Substitute.For<ILoginViewModel>());
            // The blank password counts as missing. The warehouse, which is absent, is named after
            // it as "Passwort, Lager".
            Assert.That(ohneLager.ValidateParameter(new List<string> { "WMS.exe", "Standard", "eazybusiness", "admin", " " }), Is.False);
            StringAssert.Contains("Passwort, Lager", ohneLager.Error);
        }
    }
}
