/*
 * Turns business shipping-message records into values for the view. Two static mappers translate
 * the business source and type enums into view enums, and any value they do not list becomes
 * Unknown. The view model reads each property live from the wrapped model and passes source and
 * type through these mappers. GetFormatedMessage then joins those values into one multi-line text.
 */
using System;
using melveFen.Models.MVCModels.ViewModels;
using static prireTec.classes.solsaTec.Shipping.cylatroShippingmessageBase;
using prireTec.classes.Models.Versand;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Attributes;

namespace melveFen.Models.MVCModels.Versand
{
    public static class ShippingMessageSourceMapper
    {
        public static ShippingMessageSource Map(CylatroShippingMessageSource businessMessageSource)
        {
            // The two enums use different names for the same cases: connector maps to
            // CYLATROShipping and versanddienstleister to Provider. The discard arm turns any
            // unlisted business value into Unknown instead of throwing.
            return businessMessageSource switch
            {
                CylatroShippingMessageSource.Unbekannt => ShippingMessageSource.Unknown,
                CylatroShippingMessageSource.QuadeDor => ShippingMessageSource.QuadeDor,
                CylatroShippingMessageSource.connector => ShippingMessageSource.CYLATROShipping,
                CylatroShippingMessageSource.versanddienstleister => ShippingMessageSource.Provider,
                CylatroShippingMessageSource.CylatroShippingCloud => ShippingMessageSource.CYLATROShippingCloud,
                _ => ShippingMessageSource.Unknown
            };
        }
    }

    public static class ShippingMessageTypeMapper
    {
        public static ShippingMessageType Map(CylatroShippingMessageType businessType)
        {
            // CriticalError becomes Fatal and Informational becomes Info, and unmatched values
            // yield Unknown.
            return businessType switch
            {
                CylatroShippingMessageType.Unkown => ShippingMessageType.Unknown,
                CylatroShippingMessageType.Informational => ShippingMessageType.Info,
                CylatroShippingMessageType.Warning => ShippingMessageType.Warning,
                CylatroShippingMessageType.Error => ShippingMessageType.Error,
                CylatroShippingMessageType.CriticalError => ShippingMessageType.Fatal,
                _ => ShippingMessageType.Unknown
            };
        }
    }

    public class VersandmeldungenViewModel : BasicViewModel<IVersandmeldungen>, IVersandmeldungenViewModel
    {
        public VersandmeldungenViewModel(IVersandmeldungen model) : base(model) { }

        /// <summary>
        /// A new key is built from kVersand on every read, so no instance is cached.
        /// </summary>
        public VersandKey VersandKey => new (Model.kVersand);

        public ShippingMessageType Type => ShippingMessageTypeMapper.Map(Model.Type);

        public string Code => Model.Code;

        public ShippingMessageSource MessageSource => ShippingMessageSourceMapper.Map(Model.MessageSource);

        public DateTime Zeitstempel => Model.Zeitstempel;

        public string RequestId => Model.RequestId;

        public string MessageContent => Model.MessageContent;

        public string GetFormatedMessage()
        {
            // {0} is the newline and appears doubled between blocks, and the timestamp {4} comes
            // first. An untranslated message gets an extra Originalmeldung line before Meldung.
            // Type and Source show the mapped view enums formatted by name, for example Fatal
            // rather than CriticalError.
            return string.Format(Model.IsTranslated
                ? "{4}{0}{0}Meldung: {2}{0}{0}Code: {1}{0}{0}ID: {3}{0}{0}Typ: {5}{0}{0}Source: {6}"
                : "{4}{0}{0}Originalmeldung {0}Meldung: {2}{0}{0}Code: {1}{0}{0}ID: {3}{0}{0}Typ: {5}{0}{0}Source: {6}",
                Environment.NewLine, Code, MessageContent, RequestId, Zeitstempel, Type, MessageSource);
        }
    }
}
