/*
 * Sets the status of a stored outgoing member message to the sent text when its queue entry is
 * handled.
 */
using System.Linq;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal class AddMemberMessageHandler : AbstractHandler
    {
        public AddMemberMessageHandler(prireTec.classes.solsaTec.cylatroEbay_user user,
            GroupedLogEntryCreator groupedLogEntryCreator) : base(user, groupedLogEntryCreator)
        {
        }

        /// <summary>
        /// The first field of the first line is the message key, and text that does not parse
        /// leaves the key at 0. The row is loaded by that key and its status is set. Success means
        /// updateInDB returned exactly 1. With no lines at all, the update runs on a fresh object
        /// that was never loaded.
        /// </summary>
        public override bool HandleMessage(System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> messageLines)
        {
            var lines = messageLines.FirstOrDefault()?.ToList();

            var messageOut = new cylatroEbay_data_membermessage_out();
            if (lines != null)
            {
                var elementAt = lines.ElementAtOrDefault(0);
                if (elementAt != null)
                {
                    int.TryParse(
                        elementAt,
                        out var id);
                    messageOut.kMemberMessageOut = id;
                }

                messageOut.fillFromDB(messageOut.kMemberMessageOut);
                messageOut.cStatus = EbayResources.AddMemberMessageHandler_HandleMessage_versandt;
            }
            

            return messageOut.updateInDB() == 1;
        }
    }
}
