/*
 * A substituted IMessage is handed to MessageControl, and the test checks that its nested ListView
 * gets one column per shown attribute and one row with the severity's text and the code, with the
 * message itself as the row's Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    [TestFixture]
    public class MessageControlTests
    {
        [Test]
        public void DataSource_FillsTheListWithTheColumnsOfTheMessageAttributes()
        {
            var message = Substitute.For<IMessage>();
            message.Zeitpunkt.Returns(new DateTime(2024, 5, 1, 12, 30, 0));
            message.Severity.Returns(Severity.Warning);
            message.Code.Returns("21919303");

            using (var control = new MessageControl())
            {
                control.DataSource = new[] { message };

                ListView liste = Alle(control).OfType<ListView>().Single();
                Assert.That(liste.Columns.Cast<ColumnHeader>().Select(spalte => spalte.Text), Is.EqualTo(new[] { "Datum", "Schweregrad", "Code" }));
                Assert.That(liste.Items.Count, Is.EqualTo(1));
                Assert.That(liste.Items[0].SubItems[1].Text, Is.EqualTo("Warnung"));
                Assert.That(liste.Items[0].SubItems[2].Text, Is.EqualTo("21919303"));
                Assert.That(liste.Items[0].Tag, Is.SameAs(message));
            }
        }

        /// <summary>
        /// Collects all descendants depth first, each child before its own children, so a ListView
        /// nested inside panels is found.
        /// </summary>
        private static Control[] Alle(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(kind => new[] { kind }.Concat(Alle(kind))).ToArray();
        }
    }
}
