using System;
using prireTec.classes.solsaTec.Shipping;

namespace prireTec.classes.Models.Versand
{
    /// <summary>
    /// Eine Meldung zum Versand eines Pakets (Shipping.tShippingMessage), wie die Meldungsansicht sie zeigt.
    /// </summary>
    public interface IVersandmeldungen
    {
        int kVersand { get; }

        cylatroShippingmessageBase.CylatroShippingMessageType Type { get; }

        string Code { get; }

        cylatroShippingmessageBase.CylatroShippingMessageSource MessageSource { get; }

        DateTime Zeitstempel { get; }

        string RequestId { get; }

        string MessageContent { get; }

        /// <summary>Ob der Text schon in der Sprache des Benutzers ist.</summary>
        bool IsTranslated { get; }
    }
}
