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

        /// <summary>As <see cref="dVcsSperreUtc"/> for the VCS Lite import (pf_user.dVcsLiteSperreUtc; chosen as it).</summary>
        public DateTime dVcsLiteSperreUtc
        {
            get { return getDate("dVcsLiteSperreUtc"); }
            set { set("dVcsLiteSperreUtc", value); }
        }

        /// <summary>The number of the last VCS Lite report stored; the next fetch asks after it (pf_user.nLastVcsLiteId; chosen as it).</summary>
        public long nLastVcsLiteId
        {
            get { return getInt64("nLastVcsLiteId"); }
            set { set("nLastVcsLiteId", value); }
        }

        /// <summary>
        /// Above 0, the next VCS Lite fetch asks for the reports of that many last days instead of those after
        /// <see cref="nLastVcsLiteId"/>; the fetch sets it back to 0 (pf_user.nVcsLiteRequestForLastDays; chosen as it).
        /// </summary>
        public int nVcsLiteRequestForLastDays
        {
            get { return getInt("nVcsLiteRequestForLastDays"); }
            set { set("nVcsLiteRequestForLastDays", value); }
        }
    }
}
