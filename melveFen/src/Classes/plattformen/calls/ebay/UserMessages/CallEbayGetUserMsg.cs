/*
 * Fetches eBay user messages for one account; the response carries SQL statements as text inside
 * UserMessage elements. Execute runs the HTTP call, and only when it succeeds does WorkOnResult
 * parse the XML, replace the #kUser# placeholder with the account key and run the statements in
 * order. After that, each queue row that is new and has no buyer gets its buyer key by matching
 * quoted user IDs in its message text against ebay_buyer. An error flag in the response stops
 * processing and leaves the reason in ErrorMessage.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;
using CYLATRO.Database;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace melveFen.Classes.plattformen.calls.ebay.UserMessages
{
    internal class CallEbayGetUserMsg : Call
    {
        private readonly cylatroEbay_user _ebayUser;

        /// <summary>
        /// Set from the anzahl attribute of UserMessages; it is 0 when the attribute is missing or
        /// not an integer, and it is not the number of statements parsed.
        /// </summary>
        public int MessageCount { get; set; }
        public string? ErrorMessage { get; set; }

        public CallEbayGetUserMsg(cylatroEbay_user ebayUser, ICallDebugSession debugSession,
            IPlattformAbgleichOptionen plattformAbgleichOptionen)
            : base(debugSession, plattformAbgleichOptionen)
        {
            _ebayUser = ebayUser;

            URL = EbayCalls.EbayCallGetUserMsg;
            ResponseMode = 2;

            SetPostVar("euser", ebayUser.Login);
            SetPostVar("epass", ebayUser.Passwort);
            SetPostVar("gzip", "1");

            SetWawiVersion();

            Callname = "Empfange Benutzernachrichten von eBay";
        }

        /// <summary>
        /// Returns true even when the call or the parsing fails, so a response error shows only
        /// through ErrorMessage.
        /// </summary>
        public override bool Execute()
        {
            if (ExecuteCall())
            {
                WorkOnResult();
            }

            return true;
        }

        public override bool WorkOnResult()
        {
            var statementList = ParseSqlStatementList();

            if (statementList is null)
            {
                return false;
            }

            ExecuteStatementList(statementList);

            return true;
        }

        /// <summary>
        /// Executes the statement list, fills the missing ebay user id for all recently added usermessage entries.
        /// </summary>
        private void ExecuteStatementList(IEnumerable<string> statementList)
        {
            // With nothing to run, no database connection is opened.
            if (!statementList.Any())
            {
                return;
            }

            using var databaseConn = DbConnectionManager.Current.GetDatabaseConnection();
            // The highest queue key taken before the inserts marks a boundary, and the update
            // below only looks at rows with a greater key; ISNULL yields 0 for an empty table, so
            // every row then qualifies.
            var maxIdQuery = @"SELECT ISNULL(MAX(ebay_usermessagequeue.kEbayDataUserOutputQueue), 0) FROM dbo.ebay_usermessagequeue";
            var maxId = databaseConn.ExecuteScalar<long>(maxIdQuery);

            foreach (var statement in statementList)
            {
                databaseConn.ExecuteNonQuery(statement);
            }

            // A recursive CTE splits each new cMessage at semicolons, and appending ';' lets
            // CHARINDEX find the last segment as well. Example: '"abc";12' yields '"abc"' and
            // '12', and the first matches the buyer whose UserID is abc, because the join wraps
            // UserID in double quotes. Only rows with kBuyer still NULL are updated, and
            // MAXRECURSION 0 removes the default limit of 100 recursion levels.
            var query = @"WITH SplitString (kEbayDataUserOutputQueue, cSplitValue, cMessage) AS
(
    SELECT
        ebay_usermessagequeue.kEbayDataUserOutputQueue,
        LEFT(ebay_usermessagequeue.cMessage, CHARINDEX(';', ebay_usermessagequeue.cMessage + ';') - 1),
        STUFF(ebay_usermessagequeue.cMessage, 1, CHARINDEX(';', ebay_usermessagequeue.cMessage + ';'), '')
    FROM dbo.ebay_usermessagequeue
	WHERE ebay_usermessagequeue.kEbayDataUserOutputQueue > @MaxKey
    UNION ALL
    SELECT
        SplitString.kEbayDataUserOutputQueue,
        LEFT(SplitString.cMessage, CHARINDEX(';', SplitString.cMessage + ';') - 1),
        STUFF(SplitString.cMessage, 1, CHARINDEX(';', SplitString.cMessage + ';'), '')
    FROM SplitString
    WHERE SplitString.cMessage > ''
), Updatedata AS 
(
	SELECT DISTINCT
		SplitString.kEbayDataUserOutputQueue,
		ebay_buyer.kBuyer
	FROM SplitString
	JOIN dbo.ebay_buyer ON '""' + ebay_buyer.UserID + '""' = SplitString.cSplitValue
)
UPDATE dbo.ebay_usermessagequeue
SET ebay_usermessagequeue.kBuyer = Updatedata.kBuyer
FROM dbo.ebay_usermessagequeue
JOIN Updatedata ON Updatedata.kEbayDataUserOutputQueue = ebay_usermessagequeue.kEbayDataUserOutputQueue
WHERE ebay_usermessagequeue.kBuyer IS NULL
OPTION(MAXRECURSION 0);";
            databaseConn.ExecuteNonQuery(query, new { MaxKey = maxId });
        }

        private IEnumerable<string>? ParseSqlStatementList()
        {
            // XML parsing normalizes CRLF to LF, so CRLF is swapped for a marker sequence here and
            // restored as each statement is collected, which keeps the statements' own line
            // breaks.
            var output = Output.Replace("\r\n", "🔠𝅙");
            var statementList = new List<string>();
            using var reader = XmlReader.Create(new StringReader(output));

            var isUserMessage = false;
            var errorHasOccured = false;
            string errorMessage = string.Empty;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "UserMessages")
                {
                    var attributeValue = reader.GetAttribute("anzahl");
                    if (attributeValue == null)
                    {
                        MessageCount = 0;
                    }
                    else
                    {
                        int.TryParse(attributeValue, out var messageCount);
                        MessageCount = messageCount;
                    }

                    var errorAttribute = reader.GetAttribute("error");
                    if (errorAttribute != null)
                    {
                        // A missing or unparsable error attribute counts as no error; only values
                        // above 0 set the flag.
                        int.TryParse(errorAttribute, out var error);
                        errorHasOccured = error > 0;
                    }

                    if (errorHasOccured)
                    {
                        var messageAttribute = reader.GetAttribute("message");
                        if (messageAttribute != null)
                        {
                            errorMessage = messageAttribute;
                        }
                    }
                }

                // The flag is checked at the closing tag, so any statements gathered so far are
                // dropped and null is returned.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "UserMessages" && errorHasOccured)
                {
                    ErrorMessage = errorMessage;
                    return null;
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == "UserMessage")
                {
                    isUserMessage = true;
                }

                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "UserMessage")
                {
                    isUserMessage = false;
                }

                // Each text node inside a UserMessage element becomes a separate statement.
                if (reader.NodeType == XmlNodeType.Text && isUserMessage)
                {
                    statementList.Add(reader.Value.Replace("🔠𝅙", "\r\n"));
                }
            }

            return ReplaceUserId(statementList);
        }

        private IEnumerable<string> ReplaceUserId(IEnumerable<string> statementList)
        {
            // Select is deferred, so the replacement runs again each time ExecuteStatementList
            // enumerates the sequence: once in Any and once in the loop.
            return statementList.Select(x => x.Replace("#kUser#", _ebayUser.kEbayuser.ToString()));
        }
    }
}
