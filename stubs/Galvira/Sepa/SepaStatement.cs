// Stand-in for the banking SDK's statement, report or notification of one account (not served by NuGet).
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaStatement
    {
        public SepaAccount Account { get; } = new SepaAccount();

        public List<SepaStatementEntry> Entries { get; } = new List<SepaStatementEntry>();
    }
}
