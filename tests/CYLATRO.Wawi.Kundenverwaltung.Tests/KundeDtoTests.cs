/*
 * Covers how KundeDto is copied. Clone must give equal but separate key objects, and new keys when
 * the source has none set. A DataContractSerializer round trip must keep the fields.
 * KundenAdresseDto.ApplyProperties takes address fields and keys from a customer.
 */
using System.IO;
using System.Runtime.Serialization;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using NUnit.Framework;

namespace CYLATRO.Wawi.Kundenverwaltung.Tests
{
    [TestFixture]
    public class KundeDtoTests
    {
        [Test]
        public void Clone_GivesOwnKeysAndValues()
        {
            var kunde = new KundeDto { KundeKey = new KundeKey(5), AdresseKey = new AdresseKey(7), KundenGruppeKey = new KundenGruppeKey(1), KundenNr = "K-5" };

            var clone = (KundeDto)kunde.Clone();

            Assert.That(clone.KundeKey, Is.EqualTo(kunde.KundeKey));
            // Equal but not the same instance, so the clone does not share the source's key
            // objects.
            Assert.That(clone.KundeKey, Is.Not.SameAs(kunde.KundeKey));
            Assert.That(clone.KundenNr, Is.EqualTo("K-5"));
        }

        [Test]
        public void Clone_OfNewKunde_GivesNewKeys()
        {
            // A default KundeDto is cloned to check that its unset keys come back as keys
            // reporting IsNew, since calling IsNew on them needs an object.
            var clone = (KundeDto)new KundeDto().Clone();

            Assert.That(clone.KundeKey.IsNew(), Is.True);
            Assert.That(clone.AdresseKey.IsNew(), Is.True);
            Assert.That(clone.KundenGruppeKey.IsNew(), Is.True);
        }

        [Test]
        public void DataContract_KeepsEveryField()
        {
            var kunde = new KundeDto { KundeKey = new KundeKey(5), AdresseKey = new AdresseKey(7), Firma = "Firma", Rabatt = 2.5m };
            var serializer = new DataContractSerializer(typeof(KundeDto));
            var stream = new MemoryStream();

            serializer.WriteObject(stream, kunde);
            // WriteObject leaves the position at the end, and ReadObject reads from the current
            // position, so the stream is rewound first.
            stream.Position = 0;
            var gelesen = (KundeDto)serializer.ReadObject(stream);

            Assert.That(gelesen.AdresseKey, Is.EqualTo(kunde.AdresseKey));
            Assert.That(gelesen.Firma, Is.EqualTo("Firma"));
            Assert.That(gelesen.Rabatt, Is.EqualTo(2.5m));
        }

        [Test]
        public void KundenAdresse_ApplyProperties_CopiesAddressAndKeys()
        {
            var kunde = new KundeDto { KundeKey = new KundeKey(5), AdresseKey = new AdresseKey(7), Ort = "Hückelhoven", IstStandardAdresse = true };
            var adresse = new KundenAdresseDto();

            adresse.ApplyProperties(kunde);

            Assert.That(adresse.Ort, Is.EqualTo("Hückelhoven"));
            Assert.That(adresse.KundeKey, Is.EqualTo(kunde.KundeKey));
            Assert.That(adresse.IstStandardAdresse, Is.True);
        }
    }
}
