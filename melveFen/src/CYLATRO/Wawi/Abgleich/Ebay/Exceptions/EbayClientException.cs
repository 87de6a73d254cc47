using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Notifications;

namespace CYLATRO.Wawi.Abgleich.Ebay.Exceptions
{
    /// <summary>The eBay service refused a call, or could not be reached: the errors it gave.</summary>
    public class EbayClientException : Exception
    {
        public EbayClientException(IList<NotificationModel> errors)
            : base(string.Join(Environment.NewLine, errors.Select(error => error.Message)))
        {
            Errors = errors;
        }

        public IList<NotificationModel> Errors { get; }
    }
}
