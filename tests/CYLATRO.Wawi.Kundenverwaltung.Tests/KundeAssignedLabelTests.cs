/*
 * Checks that a label factory bound to a customer key yields a KundeAssignedLabel carrying that
 * customer key and the given label key, and that a factory built with null throws
 * ArgumentNullException only when it creates a label, not when it is constructed.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.Labels;
using NUnit.Framework;

namespace CYLATRO.Wawi.Kundenverwaltung.Tests
{
    [TestFixture]
    public class KundeAssignedLabelTests
    {
        [Test]
        public void Factory_AssignsLabelToItsKunde()
        {
            var label = (KundeAssignedLabel)new KundeAssignedLabelFactory(new KundeKey(5)).CreateContextAssignedLabel(new LabelKey(2));

            Assert.That(label.KundeKey, Is.EqualTo(new KundeKey(5)));
            Assert.That(label.LabelKey, Is.EqualTo(new LabelKey(2)));
        }

        [Test]
        public void Factory_WithoutKunde_Throws()
        {
            var factory = new KundeAssignedLabelFactory(null);

            Assert.Throws<ArgumentNullException>(() => factory.CreateContextAssignedLabel(new LabelKey(2)));
        }
    }
}
