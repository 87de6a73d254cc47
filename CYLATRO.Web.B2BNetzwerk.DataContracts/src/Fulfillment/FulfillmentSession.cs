/*
 * Resolves log ids to translated titles and messages and records log entries for one session. The
 * constructor gives each session a new id and an empty user log. AddTranslations must run before
 * any Translate or Log call, because both read the stored dictionary directly. Log builds a
 * fallback template, asks Translate for the text, and fills the title, message and session id into
 * the model. It then passes the model to LogAction and keeps non-Debug entries in Log4User.
 * Translate looks up the id, reports unknown ids through MissingLogTranslationAction and formats a
 * copy with the parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    public class FulfillmentSession
    {
        /// <summary>
        /// Shared with the caller: the same dictionary object is kept, so entries the caller adds
        /// later are found too. It is null until AddTranslations runs.
        /// </summary>
        private Dictionary<string, LogTranslation> _translations;

        public Action<LogTranslation> MissingLogTranslationAction;

        private void OnMissingLogTranslationAction(LogTranslation logTranslation)
        {
            // Read once, so the null check and the call see the same delegate even if the field is
            // reassigned in between.
            var handler = MissingLogTranslationAction;
            handler?.Invoke(logTranslation);
        }

        public FulfillmentSession(RequestScheme requestScheme)
        {
            RequestScheme = requestScheme;
            Log4User = new List<Log.FulfillmentLogModelBase>();
            // Each session gets its own id. Log stamps it onto entries that arrive without one.
            SessionId = Guid.NewGuid();
        }

        /// <summary>
        /// Stores the reference, not a copy. Passing null makes later Translate calls throw on the
        /// lookup.
        /// </summary>
        public void AddTranslations(ref Dictionary<string, LogTranslation> translations)
        {
            _translations = translations;
        }

        public Guid SessionId { get; private set; }
        public RequestScheme RequestScheme { get; set; }
        public Action<Log.FulfillmentLogModelBase> LogAction { get; set; }
        /// <summary>
        /// Collects only the non-Debug entries passed through Log, in call order.
        /// </summary>
        public List<Log.FulfillmentLogModelBase> Log4User { get; set; }

        /// <summary>
        /// Builds the log id from the caller's source path, starting at the "CYLATRO.Web" folder,
        /// with the extension dropped and the member name appended. For example,
        /// ...\CYLATRO.Web\B2B\Foo.cs and member Bar give "CYLATRO.Web.B2B.Foo.Bar".
        /// </summary>
        public LogTranslation Translate(string defaultMessage, [CallerFilePath] string filePath = "", [CallerMemberName] string memberName = "")
        {
            var add = false;
            var logIds = new List<string>();
            filePath = filePath.Replace(Path.GetFileName(filePath), Path.GetFileNameWithoutExtension(filePath));
            // The path is split only on backslashes. If "CYLATRO.Web" never appears, the id is
            // just the member name.
            foreach (var section in filePath.Split('\\'))
            {
                if (section.Equals("CYLATRO.Web"))
                {
                    add = true;
                }

                if (add)
                {
                    logIds.Add(section);
                }
            }
            logIds.Add(memberName);
            var logId = string.Join(".", logIds);
            // No parameters are passed, so the default message comes back unformatted and any
            // braces in it stay as written.
            return Translate(logId, defaultMessage, new string[] { });
        }

        public LogTranslation Translate(string logId, string defaultMessage, string[] messageParams)
        {
            var logTranslation = new LogTranslation();

            // Found ids return the stored entry's values. Unknown ids get the default message as
            // text and a fixed title, and are reported before any formatting, so the handler sees
            // the raw template.
            if (_translations.ContainsKey(logId))
            {
                logTranslation = _translations[logId];
            }
            else
            {
                logTranslation.LogId = logId;
                logTranslation.Description = defaultMessage;
                logTranslation.Title = "CYLATRO-Fulfillment Network";
                OnMissingLogTranslationAction(logTranslation);
            }

            // The formatting below works on a copy, so a stored or recorded translation keeps its
            // template.
            logTranslation = new LogTranslation { Id = logTranslation.Id, LogId = logTranslation.LogId, Locale = logTranslation.Locale, Title = logTranslation.Title, Description = logTranslation.Description, IsNew = logTranslation.IsNew };

            try
            {
                // With no parameters the template is left as is. For example, "Order {0} failed"
                // with ["42"] becomes "Order 42 failed".
                if (messageParams != null && messageParams.Any())
                {
                    logTranslation.Description = string.Format(logTranslation.Description, messageParams);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // A template that needs more parameters than given, or has stray braces, lands
                // here. The unformatted text is kept and the values are appended, so "{0} {1}"
                // with ["42"] gives "{0} {1} Parameter:42".
                if (messageParams != null)
                {
                    logTranslation.Description = $"{logTranslation.Description} Parameter:{string.Join(",", messageParams)}";
                }
            }
            return logTranslation;
        }

        public Log.FulfillmentLogModelBase Log(Log.FulfillmentLogModelBase fulfillmentLogModel)
        {
            if (fulfillmentLogModel == null)
            {
                // Null models are ignored: nothing is sent to LogAction or stored.
                return null;
            }

            // Without a translation, the fallback text is the log id followed by one placeholder
            // per parameter. For example, two parameters give "Id Parameter:{0},{1}".
            var messageTemplate = fulfillmentLogModel.Parameter != null && fulfillmentLogModel.Parameter.Any() 
                ? $"{fulfillmentLogModel.LogId} Parameter:{string.Join(",", fulfillmentLogModel.Parameter.Select((e, i) => $"{{{i}}}"))}" 
                : fulfillmentLogModel.LogId;
            var parameter = new string[] { };
            if (fulfillmentLogModel.Parameter != null) { parameter = fulfillmentLogModel.Parameter.ToArray(); }
            // With Parameter set to ["A","B"] and no stored translation, the template formats to
            // "Id Parameter:A,B".
            var logTranslation = Translate(fulfillmentLogModel.LogId, messageTemplate, parameter);
            fulfillmentLogModel.LogTitle = logTranslation.Title;
            fulfillmentLogModel.LogMessage = logTranslation.Description;
            // A stored translation may carry an empty title, and the fixed title fills in then.
            if (string.IsNullOrEmpty(fulfillmentLogModel.LogTitle))
            {
                fulfillmentLogModel.LogTitle = "CYLATRO-Fulfillment Network";
            }

            // An id the caller already set is kept, so an entry can carry another session's id.
            if (fulfillmentLogModel.SessionId == Guid.Empty)
            {
                fulfillmentLogModel.SessionId = SessionId;
            }

            // Called after the title, message and session id are filled, so the handler sees the
            // finished entry. It runs for every level, including Debug.
            LogAction?.Invoke(fulfillmentLogModel);
            if (fulfillmentLogModel.LogLevel != CYLATRO.Shared.Logging.LogLevel.Debug)
            {
                Log4User.Add(fulfillmentLogModel);
            }

            // Returns the same instance it was given, now filled in.
            return fulfillmentLogModel;
        }
    }
}
