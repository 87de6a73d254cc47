/*
 * A shipping message row that adds key, timestamp and content to the columns of
 * cylatroShippingmessageBase. It exposes the row read-only through IVersandmeldungen, with
 * explicit implementations that map each interface member to a column property. BrowsePK and
 * fillByBrowsePK let list code address a message by kShippingMessage.
 */
using System;
using prireTec.classes.Models.Versand;

namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Ein Datensatz aus Shipping.tShippingMessage: eine Meldung zum Versand eines Pakets.
    /// </summary>
    public partial class cylatroShippingmessage : cylatroShippingmessageBase, IVersandmeldungen
    {
        /// <summary>
        /// The table and key come from the protected base constructor.
        /// </summary>
        public cylatroShippingmessage()
        {
        }

        public int kShippingMessage
        {
            get { return getInt("kShippingMessage"); }
            set { set("kShippingMessage", value); }
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }

        public string cMessageContent
        {
            get { return get("cMessageContent", true); }
            set { set("cMessageContent", value); }
        }

        CylatroShippingMessageType IVersandmeldungen.Type => nMessageType;

        string IVersandmeldungen.Code => cMessageCode;

        CylatroShippingMessageSource IVersandmeldungen.MessageSource => nMessageSource;

        DateTime IVersandmeldungen.Zeitstempel => dZeitstempel;

        string IVersandmeldungen.RequestId => cRequestId;

        string IVersandmeldungen.MessageContent => cMessageContent;

        /// <summary>
        /// True only when nTranslated is exactly 1; 0 or any other number reads as false.
        /// </summary>
        bool IVersandmeldungen.IsTranslated => nTranslated == 1;

        /// <summary>Der Schlüssel, unter dem die Meldung in Listen geführt wird.</summary>
        public int BrowsePK
        {
            get { return kShippingMessage; }
        }

        /// <summary>Lädt die Meldung mit dem Schlüssel.</summary>
        public void fillByBrowsePK(int kShippingMessage)
        {
            fillFromDB(kShippingMessage);
        }
    }
}
