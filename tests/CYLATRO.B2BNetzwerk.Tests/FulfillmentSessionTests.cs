/*
 * Tests how FulfillmentSession translates log entries. Translations keyed by log id are given
 * through AddTranslations; Log fills title, message and session id on the entry, passes every
 * entry to LogAction and keeps only non-Debug entries in Log4User. Translate fills placeholders
 * without changing the stored translation. A missing id falls back to the given text, is reported
 * through MissingLogTranslationAction, and parameters without a fitting placeholder are appended
 * after " Parameter:".
 */
using System.Collections.Generic;
using CYLATRO.Shared.Logging;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using NUnit.Framework;

namespace CYLATRO.B2BNetzwerk.Tests
{
    [TestFixture]
    public class FulfillmentSessionTests
    {
        private static FulfillmentSession CreateSession(Dictionary<string, LogTranslation> translations)
        {
            var session = new FulfillmentSession(RequestScheme.QuadeDor);
            // AddTranslations takes the dictionary by ref, so the helper passes its own parameter.
            session.AddTranslations(ref translations);
            return session;
        }

        [Test]
        public void Log_TranslatesAndKeepsOnlyNonDebugEntriesForTheUser()
        {
            // The only key is the full type name of FulfillmentWawiLog, and the entry logged with
            // "x" still gets this translation.
            var translations = new Dictionary<string, LogTranslation>
            {
                { "CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log.FulfillmentWawiLog", new LogTranslation { Title = "Wawi", Description = "Artikel {0} gesendet" } }
            };
            var session = CreateSession(translations);
            var seen = new List<FulfillmentLogModelBase>();
            // LogAction receives each entry passed to Log, Debug ones included, which makes two
            // below.
            session.LogAction = seen.Add;

            var info = new FulfillmentWawiLog("x", LogLevel.Info);
            info.Parameter.Add("A-1");
            session.Log(info);
            session.Log(new FulfillmentWawiLog("y", LogLevel.Debug));

            Assert.That(info.LogTitle, Is.EqualTo("Wawi"));
            // "{0}" in the description is filled with the parameter "A-1".
            Assert.That(info.LogMessage, Is.EqualTo("Artikel A-1 gesendet"));
            Assert.That(info.SessionId, Is.EqualTo(session.SessionId));
            Assert.That(seen, Has.Count.EqualTo(2));
            // Only the Info entry is kept for the user; the Debug entry is left out.
            Assert.That(session.Log4User, Is.EqualTo(new[] { info }));
        }

        [Test]
        public void Translate_LeavesTheStoredTemplateUnformatted()
        {
            var stored = new LogTranslation { LogId = "Id", Description = "{0} Stück" };
            var session = CreateSession(new Dictionary<string, LogTranslation> { { "Id", stored } });

            // The same stored translation is used twice with different parameters.
            var first = session.Translate("Id", "default", new[] { "3" });
            var second = session.Translate("Id", "default", new[] { "5" });

            Assert.That(first.Description, Is.EqualTo("3 Stück"));
            Assert.That(second.Description, Is.EqualTo("5 Stück"));
            // Had the stored object been formatted in place, "{0}" would be gone and the second
            // call would also give "3 Stück".
            Assert.That(stored.Description, Is.EqualTo("{0} Stück"));
        }

        [Test]
        public void Translate_MissingIdReportsTheFallbackAndAppendsParametersThatDoNotFit()
        {
            var session = CreateSession(new Dictionary<string, LogTranslation>());
            LogTranslation missing = null;
            // The action receives a translation built from the id and the fallback text.
            session.MissingLogTranslationAction = t => missing = t;

            var result = session.Translate("Id", "Text {1}", new[] { "a" });

            Assert.That(missing.LogId, Is.EqualTo("Id"));
            Assert.That(missing.Description, Is.EqualTo("Text {1}"));
            // With no stored translation the title falls back to "CYLATRO-Fulfillment Network".
            Assert.That(result.Title, Is.EqualTo("CYLATRO-Fulfillment Network"));
            // The fallback has "{1}" but only one parameter, "a", so the text is kept as it is and
            // "a" is appended after " Parameter:".
            Assert.That(result.Description, Is.EqualTo("Text {1} Parameter:a"));
        }

        [Test]
        public void Log_WithoutTranslationNumbersRepeatedParameterValuesByPosition()
        {
            var session = CreateSession(new Dictionary<string, LogTranslation>());
            var model = new FulfillmentWawiLog("x", LogLevel.Warning);
            // The repeated "a" stays twice and the order is kept.
            model.Parameter.AddRange(new[] { "a", "a", "b" });

            session.Log(model);

            // With no translation the message is the LogId followed by all parameters, joined by
            // commas.
            Assert.That(model.LogMessage, Is.EqualTo(model.LogId + " Parameter:a,a,b"));
        }

        [Test]
        public void Log_NullEntryIsIgnored()
        {
            var session = CreateSession(new Dictionary<string, LogTranslation>());

            // A null entry returns null and nothing is kept for the user.
            Assert.That(session.Log(null), Is.Null);
            Assert.That(session.Log4User, Is.Empty);
        }
    }
}
