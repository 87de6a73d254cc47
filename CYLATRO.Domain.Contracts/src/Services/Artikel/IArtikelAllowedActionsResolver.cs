using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Services.Artikel
{
    /// <summary>
    /// Describes which actions are allowed for one Artikel. Each Can* method comes in two
    /// overloads: the parameterless one returns only the verdict, and the handler overload also
    /// reports the reasons for it through IArtikelAllowedActionsNotificationHandler. Both overloads
    /// of a pair should give the same boolean for the same Artikel.
    /// </summary>
    public interface IArtikelAllowedActionsResolver
    {
        /// <summary>
        /// Artikelkey des gecheckten Artikels.
        /// </summary>
        ArtikelKey ArtikelKey { get; }

        /// <summary>
        /// Typ des Artikels.
        /// </summary>
        ArtikelTypFlag ArtikelTyp { get; }

        /// <summary>
        /// Gibt an, ob ein PlusBuchungsvorgang durchgefuehrt werden kann.
        /// </summary>
        bool CanExecutePlusBuchung();

        /// <summary>
        /// Gibt an, ob ein PlusBuchungsvorgang durchgefuehrt werden kann.
        /// </summary>
        bool CanExecutePlusBuchung(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob ein KorrekturBuchungsvorgang durchgefuehrt werden kann.
        /// </summary>
        bool CanExecuteKorrekturBuchung();

        /// <summary>
        /// Gibt an, ob ein KorrekturBuchungsvorgang durchgefuehrt werden kann.
        /// </summary>
        bool CanExecuteKorrekturBuchung(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob der Artikel als Lieferantenbestellung bestellt werden kann.
        /// </summary>
        bool CanAddArtikelToEinkaufsliste();

        /// <summary>
        /// Gibt an, ob der Artikel als Lieferantenbestellung bestellt werden kann.
        /// </summary>
        bool CanAddArtikelToEinkaufsliste(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob die Lagerfuehrung des Artikels geaendert werden kann.
        /// </summary>
        bool CanChangeLagerFuehrung();

        /// <summary>
        /// Gibt an, ob die Lagerfuehrung des Artikels geaendert werden kann.
        /// </summary>
        bool CanChangeLagerFuehrung(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob ein Ueberverkauf fuer diesen Artikel erlaubt wird.
        /// </summary>
        bool CanUeberverkauefeErmoeglichen();

        /// <summary>
        /// Gibt an, ob ein Ueberverkauf fuer diesen Artikel erlaubt wird.
        /// </summary>
        bool CanUeberverkauefeErmoeglichen(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob beim Artikel eine Variationskombination angelegt werden soll.
        /// </summary>
        bool CanCreateVarkombi();

        /// <summary>
        /// Gibt an, ob beim Artikel eine Variationskombination angelegt werden soll.
        /// </summary>
        bool CanCreateVarkombi(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob die Seriennummernverfolgung des Artikels angezeigt werden kann.
        /// </summary>
        bool CanOpenSeriennummernVerfolgung();

        /// <summary>
        /// Gibt an, ob die Seriennummernverfolgung des Artikels angezeigt werden kann.
        /// </summary>
        bool CanOpenSeriennummernVerfolgung(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob Seriennummernetiketten fuer den Artikel erstellt werden kann.
        /// </summary>
        bool CanSeriennummernEtikettenErstellen();

        /// <summary>
        /// Gibt an, ob Seriennummernetiketten fuer den Artikel erstellt werden kann.
        /// </summary>
        bool CanSeriennummernEtikettenErstellen(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob fuer ausgewaehlte Varkombis Etiketten erstellt werden kann.
        /// </summary>
        bool CanFuerVariationenEtikettenErstellen();

        /// <summary>
        /// Gibt an, ob fuer ausgewaehlte Varkombis Etiketten erstellt werden kann.
        /// </summary>
        bool CanFuerVariationenEtikettenErstellen(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob die Konfiggruppen zum Kopieren bereitgestellt werden koennen.
        /// </summary>
        bool CanKonfigruppenKopieren();

        /// <summary>
        /// Gibt an, ob die Konfiggruppen zum Kopieren bereitgestellt werden koennen.
        /// </summary>
        bool CanKonfigruppenKopieren(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob das Amazon Angebot des Artikels geoeffnet werden kann.
        /// </summary>
        bool CanArtikelAmazonAngebotOeffnen();

        /// <summary>
        /// Gibt an, ob das Amazon Angebot des Artikels geoeffnet werden kann.
        /// </summary>
        bool CanArtikelAmazonAngebotOeffnen(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob der Artikel im Webshop geoeffnet werden kann.
        /// </summary>
        bool CanOpenInWebshop();

        /// <summary>
        /// Gibt an, ob der Artikel im Webshop geoeffnet werden kann.
        /// </summary>
        bool CanOpenInWebshop(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob ein Artikel in den Webshops aktiviert werden kann.
        /// </summary>
        bool CanActivateInOnlineshop();

        /// <summary>
        /// Gibt an, ob ein Artikel in den Webshops aktiviert werden kann.
        /// </summary>
        bool CanActivateInOnlineshop(IArtikelAllowedActionsNotificationHandler handler);

        /// <summary>
        /// Gibt an, ob ein Artikel in den Webshops deaktiviert werden kann.
        /// </summary>
        bool CanDeactivateInOnlineshop();

        /// <summary>
        /// Gibt an, ob ein Artikel in den Webshops deaktiviert werden kann.
        /// </summary>
        bool CanDeactivateInOnlineshop(IArtikelAllowedActionsNotificationHandler handler);
    }
}
