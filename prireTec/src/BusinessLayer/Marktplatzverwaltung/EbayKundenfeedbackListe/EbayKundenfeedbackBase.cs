using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe
{
    /// <summary>
    /// A row of the eBay buyer feedback list: a rating received from eBay (ebay_data_feedback_in) with the listing it
    /// belongs to, the listing's article and the eBay account.
    /// </summary>
    public class EbayKundenfeedbackBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>None: the list has no custom query, so a row has no further columns.</summary>
        public IEnumerable<string> GetOverfillPropertyNames() => Enumerable.Empty<string>();

        public object GetValue(string name) => null;

        public string Title { get; set; }

        public string Artikelnummer { get; set; }

        public string CommentingUser { get; set; }

        public string CommentType { get; set; }

        public string CommentText { get; set; }

        public DateTime? CommentTime { get; set; }

        public string FeedbackID { get; set; }

        public string FeedbackRole { get; set; }

        public string Plattform { get; set; }

        public string EbayUserName { get; set; }

        public string ItemId { get; set; }

        public string TransactionID { get; set; }
    }
}
