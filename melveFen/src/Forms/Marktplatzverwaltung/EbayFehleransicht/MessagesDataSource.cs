/*
 * Holds a message sequence as given, without copying or enumerating it.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht
{
    public class MessagesDataSource
    {
        public MessagesDataSource(IEnumerable<IMessage> messages)
        {
            Messages = messages;
        }

        public IEnumerable<IMessage> Messages { get; }
    }
}
