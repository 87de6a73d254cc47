/*
 * Copies the fields of an add-error or a revise-error record into one shape, so later code handles
 * both kinds alike. MessageCreator parses its LongMessage, and Message copies ItemId and Zeitpunkt
 * from it.
 */
using System;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public class MessageWrapper
    {
        public MessageWrapper(cylatroEbay_item_adderror item)
        {
            ItemId = item.kItem;
            Zeitpunkt = item.dZeitpunkt;
            ShortMessage = item.ShortMessage;
            LongMessage = item.LongMessage;
            Abhilfe = item.cAbhilfe;
            EpidSuggestion = item.epidSuggestion;
        }

        /// <summary>
        /// Reads the same six fields as the add-error constructor; a field added there must be
        /// added here too.
        /// </summary>
        public MessageWrapper(cylatroEbay_item_reviseerror item)
        {
            ItemId = item.kItem;
            Zeitpunkt = item.dZeitpunkt;
            ShortMessage = item.ShortMessage;
            LongMessage = item.LongMessage;
            Abhilfe = item.cAbhilfe;
            EpidSuggestion = item.epidSuggestion;
        }

        public string EpidSuggestion { get; set; }

        public int ItemId { get; set; }

        public DateTime Zeitpunkt { get; set; }

        public string ShortMessage { get; set; }

        public string LongMessage { get; set; }

        public string Abhilfe { get; set; }
    }
}
