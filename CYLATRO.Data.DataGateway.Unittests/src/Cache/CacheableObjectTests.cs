/*
 * Checks that DeepClone on three transfer objects returns a separate instance with the same
 * property values. Each test builds a DTO from a key and one or two strings, clones it, and
 * compares the clone with the source property by property. Two tests wrap their checks in
 * Assert.Multiple, so every mismatching property is reported in one run rather than stopping at
 * the first failure.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using NUnit.Framework;

namespace CYLATRO.Data.DataGateway.Unittests.Cache
{
    [TestFixture]
    public class CacheableObjectTests
    {
        [Test]
        public void LieferantDto_Clone_Test()
        {
            // arrange
            var key = new LieferantKey(3);
            string firma = "Firma";

            LieferantDto lieferantDto = new LieferantDto()
            {
                Firma = firma,
                LieferantKey = key
            };

            // act
            LieferantDto clone = lieferantDto.DeepClone();

            // NUnit's EqualTo compares through the DTO's own Equals, so the first check depends on
            // how LieferantDto defines equality; the BenutzerDto test uses ReferenceEquals
            // instead.
            Assert.Multiple(() =>
            {
                // assert
                Assert.That(clone, Is.Not.EqualTo(lieferantDto));

                // tests that all properties got copied
                Assert.That(lieferantDto.Firma == clone.Firma, Is.True);
                // The == operator compares the keys by reference unless LieferantKey overloads it,
                // so this passes when the clone holds the same key instance or one the operator
                // treats as equal.
                Assert.That(lieferantDto.LieferantKey == clone.LieferantKey, Is.True);
            });
        }
        [Test]
        public void BenutzerDto_Clone_Test()
        {
            // arrange
            var key = new BenutzerKey(3);
            const string name = "name";
            const string displayName = "displayName";

            var benutzerDto = new BenutzerDto
            {
                BenutzerKey = key,
                BenutzerName = name,
                BenutzerDisplayName = displayName,
            };

            // act
            var clone = benutzerDto.DeepClone();


            // ReferenceEquals is a plain identity check that no Equals override can affect, so it
            // proves the clone is a separate object.
            Assert.That(ReferenceEquals(benutzerDto, clone), Is.False);
            // Is.EqualTo on the key goes through its Equals, so it accepts either the same key
            // instance or an equal copy.
            Assert.That(clone.BenutzerKey, Is.EqualTo(benutzerDto.BenutzerKey));
            Assert.That(clone.BenutzerName, Is.EqualTo(benutzerDto.BenutzerName));
            Assert.That(clone.BenutzerDisplayName, Is.EqualTo(benutzerDto.BenutzerDisplayName));
        }
        [Test]
        public void BerechtigungDto_Clone_Test()
        {
            // arrange
            var key = new BerechtigungKey(389);
            // The name property is filled from the variable firma; only equality of the copied
            // string matters.
            string firma = "Firma";
            string bla = "bla";

            var berechtigung = new BerechtigungDto
            {
                BerechtigungKey = key,
                Name = firma,
                Beschreibung = bla,
            };

            // act
            var clone = berechtigung.DeepClone();

            // Uses the same pattern as the supplier test, checking all three copied properties
            // inside one Assert.Multiple block.
            Assert.Multiple(() =>
            {
                // assert
                Assert.That(clone, Is.Not.EqualTo(berechtigung));

                // tests that all properties got copied
                Assert.That(berechtigung.Beschreibung == clone.Beschreibung, Is.True);
                Assert.That(berechtigung.Name == clone.Name, Is.True);
                Assert.That(berechtigung.BerechtigungKey == clone.BerechtigungKey, Is.True);
            });
        }
    }
}
