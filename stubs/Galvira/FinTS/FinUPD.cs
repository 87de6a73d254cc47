// Stand-in for the banking SDK's FinTS user parameter data (not served by NuGet): the accounts the bank lists for a user.
using System.Collections;
using System.Linq;

namespace Galvira.FinTS
{
    public sealed class FinUPD : ArrayList
    {
        /// <summary>The listed account of that number, or null.</summary>
        public FinAcctInfo FindAccount(string acctNo)
        {
            return this.OfType<FinAcctInfo>().FirstOrDefault(account => account.AcctNo == acctNo);
        }
    }
}
