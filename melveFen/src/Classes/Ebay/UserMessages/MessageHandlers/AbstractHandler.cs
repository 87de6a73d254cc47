/*
 * Base for message handlers: the primary constructor keeps the user and the shared counter in
 * protected fields. The forwarder maps the HandleMessage result to nDel 1 or 2.
 */
using System.Collections.Generic;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    internal abstract class AbstractHandler(
        prireTec.classes.solsaTec.cylatroEbay_user user,
        GroupedLogEntryCreator groupedLogEntryCreator)
        : IMessageHandler
    {
        protected readonly prireTec.classes.solsaTec.cylatroEbay_user User = user;
        protected readonly GroupedLogEntryCreator GroupedLogEntryCreator = groupedLogEntryCreator;

        public abstract bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines);
    }
}
