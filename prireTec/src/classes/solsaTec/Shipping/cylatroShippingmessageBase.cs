namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus Shipping.tShippingMessage. Die Zahlen der Arten und Quellen nennt keine Datei: sie
    /// folgen der Reihenfolge hier.
    /// </summary>
    public abstract class cylatroShippingmessageBase : cylatroObject
    {
        /// <summary>Wie schwer eine Meldung wiegt (Spalte nMessageType).</summary>
        public enum CylatroShippingMessageType
        {
            Unkown = 0,
            Informational = 1,
            Success = 2,
            Warning = 3,
            Error = 4,
            CriticalError = 5,
            /// <summary>Ein Fehler, den ein Marktplatz zur Versandmeldung des Pakets gab (eBays Ergebnis des Versandabgleichs).</summary>
            Error50 = 6
        }

        /// <summary>Wer die Meldung gab (Spalte nMessageSource).</summary>
        public enum CylatroShippingMessageSource
        {
            Unbekannt = 0,
            connector = 1,
            versanddienstleister = 2,
            AmazonSfp = 3,
            /// <summary>Die Wawi selbst (die Meldungsansicht zeigt "CYLATRO-Wawi").</summary>
            QuadeDor = 4,
            /// <summary>Shipping 2.0.</summary>
            CylatroShippingCloud = 5,
            /// <summary>Der Dienst eines Marktplatzes, an den die Wawi den Versand meldet (der eBay-Dienst).</summary>
            Backend = 6
        }

        protected cylatroShippingmessageBase()
            : base("Shipping.tShippingMessage", "kShippingMessage")
        {
        }

        /// <summary>Das Paket (tVersand), zu dem die Meldung gehört.</summary>
        public int kVersand
        {
            get { return getInt("kVersand"); }
            set { set("kVersand", value); }
        }

        /// <summary>Die Retoure (tRMRetoure), zu deren Rücksendeetikett die Meldung gehört.</summary>
        public int kRmRetoure
        {
            get { return getInt("kRmRetoure"); }
            set { set("kRmRetoure", value); }
        }

        public CylatroShippingMessageType nMessageType
        {
            get { return (CylatroShippingMessageType)getInt("nMessageType"); }
            set { set("nMessageType", (int)value); }
        }

        public CylatroShippingMessageSource nMessageSource
        {
            get { return (CylatroShippingMessageSource)getInt("nMessageSource"); }
            set { set("nMessageSource", (int)value); }
        }

        /// <summary>Die Überschrift der Meldung.</summary>
        public string cMessageShort
        {
            get { return get("cMessageShort", true); }
            set { set("cMessageShort", value); }
        }

        /// <summary>Der Code, unter dem der Absender die Meldung führt.</summary>
        public string cMessageCode
        {
            get { return get("cMessageCode", true); }
            set { set("cMessageCode", value); }
        }

        /// <summary>Die Anfrage, die die Meldung beantwortet.</summary>
        public string cRequestId
        {
            get { return get("cRequestId", true); }
            set { set("cRequestId", value); }
        }

        /// <summary>1, wenn der Text schon in der Sprache des Benutzers ist.</summary>
        public int nTranslated
        {
            get { return getInt("nTranslated"); }
            set { set("nTranslated", value); }
        }
    }
}
