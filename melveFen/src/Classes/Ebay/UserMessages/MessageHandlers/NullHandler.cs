/*
 * Implements IMessageHandler by ignoring the given lines entirely: nothing is read, stored,
 * counted or logged, and HandleMessage always returns true.
 */
using System.Collections.Generic;

namespace melveFen.Classes.Ebay.UserMessages.MessageHandlers
{
    public class NullHandler : IMessageHandler
    {
        #region Implementation of IMessageHandler

        /// <summary>
        /// <see cref="IMessageHandler.HandleMessage"/>
        /// </summary>
        /// <param name="messageLines"></param>
        /// <returns></returns>
        public bool HandleMessage(IEnumerable<IEnumerable<string>> messageLines)
        {
            return true;
        }

        #endregion
    }
}
