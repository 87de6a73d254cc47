using System;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Models.MVCModels.Versand
{
    /// <summary>
    /// A shipping message of a package as the message lists show it.
    /// </summary>
    public interface IVersandmeldungenViewModel
    {
        VersandKey VersandKey { get; }

        ShippingMessageType Type { get; }

        string Code { get; }

        ShippingMessageSource MessageSource { get; }

        DateTime Zeitstempel { get; }

        string RequestId { get; }

        string MessageContent { get; }

        /// <summary>The message with its fields, one a line, for the clipboard.</summary>
        string GetFormatedMessage();
    }
}
