/*
 * Checks how a shipping response collects messages and keeps its status at the most severe one it
 * has seen.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Web.Shipping.BaseContracts;
using NUnit.Framework;

namespace CYLATRO.Web.Shipping.BaseContracts.Tests
{
    [TestFixture]
    public class ResponseTests
    {
        [Test]
        public void MessagesCollectAndStatusTakesTheHighestSeverity()
        {
            var response = new Response();
            response.AddMessage("Label erstellt");
            response.AddMessages(new List<Message>
            {
                new Message("Gewicht fehlt", "", "W1", MessageSource.DHL, Status.Warning),
                new Message("Adresse ungültig", "", "E1", MessageSource.DHL, Status.Error)
            });

            Assert.That(response.Messages, Has.Count.EqualTo(3));
            // A message added as plain text gets the response's own source.
            Assert.That(response.Messages[0].MessageSource, Is.EqualTo(MessageSource.CYLATROShipping));
            Assert.That(response.Status, Is.EqualTo(Status.Error));
        }

        [Test]
        public void StatusIsNeverLoweredByAddedMessagesAndKeptOnClear()
        {
            var response = new Response();
            // The exception becomes a Fatal message; a later message with the default status and
            // an empty list leave the status at Fatal.
            response.AddErrorMessage(new TimeoutException("Zeitüberschreitung"));
            response.AddMessages(new List<Message> { new Message("ok", "", "", MessageSource.DHL) });
            response.AddMessages(new List<Message>());

            Assert.That(response.Status, Is.EqualTo(Status.Fatal));
            // Clearing empties the messages but leaves the status as it was.
            response.ClearMessages();
            Assert.That(response.Messages, Is.Empty);
            Assert.That(response.Status, Is.EqualTo(Status.Fatal));
        }
    }
}
