using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database.Entities.Ebay;
using melveFen.Forms.Ebay.EbayItemForm.Richtlinien;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay item form's policies control: it shows the take-back policy that the listing names and writes a chosen
    /// one back to the listing.
    /// </summary>
    [TestFixture]
    public class EbayRichtlinienTests
    {
        private Func<System.Data.Common.DbConnection> _verbindung;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            var fake = new FakeConnection((sql, p) => sql == "SELECT TOP 0 * FROM ebay_item" ? EbayUserMessagesTests.ItemSpalten() : null);
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void TheListingsTakeBackPolicyIsShown_AndAChosenOneIsWrittenToTheListing()
        {
            var keine = new ProductTakeBackEntity { ProfileId = string.Empty, ProfileName = string.Empty };
            var dreissigTage = new ProductTakeBackEntity { ProfileId = "11", ProfileName = "30 Tage" };
            var sechzigTage = new ProductTakeBackEntity { ProfileId = "12", ProfileName = "60 Tage" };
            using (var form = new Form())
            {
                var control = new EbayRichtlinienControl();
                form.Controls.Add(control);
                form.Show();
                control.SetRuecknahme(new List<ProductTakeBackEntity> { keine, dreissigTage, sechzigTage });
                var angebot = new cylatroEbay_item { cTakeBackId = "12" };

                control.SetItem(angebot);
                var auswahl = control.Controls.Find("cmbRuecknahme", true).OfType<ComboBox>().Single();
                Assert.That(auswahl.SelectedItem, Is.SameAs(sechzigTage));

                auswahl.SelectedItem = dreissigTage;
                Assert.That(angebot.cTakeBackId, Is.EqualTo("11"));
            }
        }
    }
}
