using System;

namespace melveFen.Classes.plattformen.calls
{
    public class StdCallResponse
    {
        public string Result { get; protected set; }

        public string Proceed { get; protected set; }

        public string MessageType { get; protected set; }

        public string ShowError { get; protected set; }

        /// <summary>The service's error text, as the older callers ask for it.</summary>
        public string getShowError() => ShowError;

        /// <summary>
        /// The length check repeats what IsNullOrEmpty already covers, so any non-empty ShowError
        /// counts as an error.
        /// </summary>
        public bool HasError => !string.IsNullOrEmpty(ShowError) && ShowError.Length > 0;

        /// <summary>
        /// Proceed is compared ordinally and case-sensitively, so only exactly "NO" or "STOP"
        /// blocks; empty or any other value allows proceeding.
        /// </summary>
        public bool CanProceed => string.IsNullOrEmpty(Proceed) || (!Proceed.Equals("NO", StringComparison.Ordinal) && !Proceed.Equals("STOP", StringComparison.Ordinal));

        /// <summary>
        /// Both IsSuccessful and IsFailed are false while Result is empty or holds some other
        /// value.
        /// </summary>
        public bool IsSuccessful => !string.IsNullOrEmpty(Result) && Result.Equals("SUCCESS", StringComparison.Ordinal);

        public bool IsFailed => !string.IsNullOrEmpty(Result) && Result.Equals("FAILURE", StringComparison.Ordinal);

        public StdCallResponse()
        {
            // Every field starts empty rather than null, which the checks above rely on.
            Result = string.Empty;
            Proceed = string.Empty;
            MessageType = string.Empty;
            ShowError = string.Empty;
        }

        /// <summary>
        /// The standard fields of a service's JSON reply: cResult, cProceed, cMessageType and cShowError (or the same
        /// names without the prefix); a missing field stays empty.
        /// </summary>
        public static StdCallResponse FromJson(Newtonsoft.Json.Linq.JObject oJson)
        {
            string Feld(string cName) => (string)(oJson["c" + cName] ?? oJson[cName]) ?? string.Empty;

            return new StdCallResponse
            {
                Result = Feld("Result"),
                Proceed = Feld("Proceed"),
                MessageType = Feld("MessageType"),
                ShowError = Feld("ShowError"),
            };
        }

        /// <summary>
        /// Reads the standard answer of the service: the first elements named Result, Proceed,
        /// MessageType and ShowError (or cResult, …; in any case) anywhere in <paramref name="xml"/>; a missing one
        /// stays empty.
        /// </summary>
        public void BuildFromXmlResponse(string xml)
        {
            var document = System.Xml.Linq.XDocument.Parse(xml);
            Result = Wert(document, nameof(Result));
            Proceed = Wert(document, nameof(Proceed));
            MessageType = Wert(document, nameof(MessageType));
            ShowError = Wert(document, nameof(ShowError));
        }

        private static string Wert(System.Xml.Linq.XDocument document, string name)
        {
            foreach (var element in document.Descendants())
            {
                if (string.Equals(element.Name.LocalName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(element.Name.LocalName, "c" + name, StringComparison.OrdinalIgnoreCase))
                {
                    return element.Value.Trim();
                }
            }

            return string.Empty;
        }
    }
}
