/*
 * Tests the exception extensions. GetMessage looks through TargetInvocationException and
 * AggregateException wrappers to the single exception inside and gives its message. When an
 * AggregateException holds several inner exceptions or none, it gives a fixed summary text
 * instead. GetAllMessages joins the message of each exception in the tree.
 */
using System;
using System.Reflection;
using NUnit.Framework;

namespace CYLATRO.Framework.Core.Tools.Linq.Tests
{
    [TestFixture]
    public class ExceptionExtensionsTests
    {
        [Test]
        public void GetMessage_WrappedException_GivesInnerMessage()
        {
            // Two wrapper layers around one InvalidOperationException; FirstNonWrappingException
            // must skip both.
            var exception = new TargetInvocationException(new AggregateException(new InvalidOperationException("Lager fehlt")));

            Assert.That(exception.GetMessage(), Is.EqualTo("Lager fehlt"));
            Assert.That(exception.FirstNonWrappingException(), Is.InstanceOf<InvalidOperationException>());
        }

        [Test]
        public void GetMessage_SeveralOrNoInnerExceptions_GivesSummaryTexts()
        {
            var several = new AggregateException(new Exception("a"), new Exception("b"));
            var none = new AggregateException();

            Assert.That(several.GetMessage(), Is.EqualTo("Es sind mehrere Fehler aufgetreten."));
            Assert.That(none.GetMessage(), Is.EqualTo("Es ist ein unbekannter Fehler aufgetreten."));
        }

        [Test]
        public void GetAllMessages_JoinsEveryMessage_DepthFirst()
        {
            var exception = new AggregateException("outer", new Exception("a", new Exception("a1")), new Exception("b"));

            // The outer AggregateException's own Message already appends its inner messages in
            // parentheses, giving "outer (a) (b)". After it come a, then a's inner a1, then b, so
            // each child's subtree is finished before the next sibling.
            Assert.That(exception.GetAllMessages(), Is.EqualTo("outer (a) (b) || a || a1 || b"));
        }
    }
}
