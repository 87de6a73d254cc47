/*
 * Records how an attempt to create an order ended and turns that outcome into text for the user.
 * Each result is fixed at construction from an error kind, an optional order and an optional
 * exception. Both text methods switch on the kind. Messages for failed steps after the order
 * existed insert its order number, and may append the exception text.
 */
using System;
using prireTec.classes.virtualDBClasses;
using lanvaFen.Linq;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Gutschein;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    public class AuftragErstellenResult : IGutscheinAuftragResult
    {
        private readonly ErrorTyp _errorTyp;
        private readonly Exception _exception;
        private readonly cylatroAuftrag _auftrag;

        /// <summary>
        /// None marks success and every other value is an error, so HasError and the title depend
        /// only on whether the kind is None.
        /// </summary>
        public enum ErrorTyp
        {
            None,
            KeinArtikelGutschein,
            FehlerAuftrag,
            FehlerRechnung,
            FehlerVersand,
            FehlerZahlungen,
            KeinOffenerWert
        }

        public AuftragErstellenResult(cylatroAuftrag auftrag)
            : this(ErrorTyp.None, auftrag)
        {

        }

        /// <summary>
        /// When the order is null, the null-conditional reads pass null to string.Format, which
        /// renders those placeholders empty.
        /// </summary>
        public AuftragErstellenResult(ErrorTyp errorTyp, cylatroAuftrag auftrag = null, Exception exception = null)
        {
            _errorTyp = errorTyp;
            _auftrag = auftrag;
            _exception = exception;
        }

        public cylatroAuftrag Auftrag => _auftrag;
        
        public string GetResultTitel()
        {
            switch (_errorTyp)
            {
                case ErrorTyp.None:
                    return ZahlungSetzenResources.AuftragErstellen_Hinweis_Titel;
                case ErrorTyp.KeinArtikelGutschein:
                case ErrorTyp.FehlerAuftrag:
                case ErrorTyp.FehlerRechnung:
                case ErrorTyp.FehlerVersand:
                case ErrorTyp.FehlerZahlungen:
                case ErrorTyp.KeinOffenerWert:
                    return ZahlungSetzenResources.AuftragErstellen_Error_Titel;
            }

            // Reached only for a value outside the listed members, such as a cast integer.
            return string.Empty;
        }

        public string GetResultMessage()
        {
            switch (_errorTyp)
            {
                case ErrorTyp.None:
                    return string.Format(ZahlungSetzenResources.AuftragErstellen_Hinweis, Auftrag?.cBestellNr, Auftrag?.Rechnung?.cRechnungsNr);
                case ErrorTyp.KeinArtikelGutschein:
                    return ZahlungSetzenResources.AuftragErstellen_Error_KeinArtikelGutschein;
                case ErrorTyp.FehlerAuftrag:
                    // No order number here because creating the order itself failed.
                    return ZahlungSetzenResources.AuftragErstellen_Error_Auftrag + GetExceptionMessage();
                case ErrorTyp.FehlerRechnung:
                    return string.Format(ZahlungSetzenResources.AuftragErstellen_Error_Rechnung, Auftrag?.cBestellNr) + GetExceptionMessage();
                case ErrorTyp.FehlerVersand:
                    return string.Format(ZahlungSetzenResources.AuftragErstellen_Error_Versand, Auftrag?.cBestellNr) + GetExceptionMessage();
                case ErrorTyp.FehlerZahlungen:
                    return string.Format(ZahlungSetzenResources.AuftragErstellen_Error_Zahlungen, Auftrag?.cBestellNr) + GetExceptionMessage();
                case ErrorTyp.KeinOffenerWert:
                    return ZahlungSetzenResources.AuftragErstellen_Error_KeinOffenerWert;
            }

            return string.Empty;
        }

        /// <summary>
        /// Prefixes the exception text with a newline so it sits below the resource message, or
        /// returns empty when no exception was given.
        /// </summary>
        private string GetExceptionMessage()
        {
            if (_exception != null)
            {
                return Environment.NewLine + _exception.GetMessage();
            }

            return string.Empty;
        }

        public bool HasError => _errorTyp != ErrorTyp.None;
    }
}
