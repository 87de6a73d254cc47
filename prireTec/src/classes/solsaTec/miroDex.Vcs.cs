using System;

namespace prireTec.classes.solsaTec
{
    public partial class miroDex
    {
        /// <summary>
        /// Since when (UTC) the account's VCS import is interrupted: set when a batch is about to be stored or could not be read,
        /// cleared when the service has nothing more (pf_user.dVcsSperreUtc; no file names the column: chosen after the property).
        /// </summary>
        public DateTime dVcsSperreUtc
        {
            get { return getDate("dVcsSperreUtc"); }
            set { set("dVcsSperreUtc", value); }
        }
    }
}
