namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    /// <summary>
    /// Klasse zur Validierung der Produkteigenschaften und erstellen der dafür notwendigen Business Logik
    /// </summary>
    public partial class AmazonBaseValidation
    {
        /// <summary>Kennzeichnung ob das Start Datum für aktive Produkte gültig ist</summary>
        public bool ProductLaunchDateValid { get; private set; }
        /// <summary>Enddatum ab welchem der Artikel am Marktplatz nicht mehr verfügbar ist</summary>
        public string DiscontinueDate { get; private set; }
        /// <summary>Kennzeichnung ob Enddatum für Veröfentlichung gültig ist</summary>
        public bool DiscontinueDateValid { get; private set; }
        /// <summary>Datum ab welchem der Artikel am Marktplatz verfügbar ist</summary>
        public string ReleaseDate { get; private set; }
        /// <summary>Kennzeichnung ob Datum ab welchem der Artikel am Marktplatz verfügbar ist Gültigkeit</summary>
        public bool ReleaseDateValid { get; private set; }
        /// <summary>Zustand des Artikels beschreibender Text</summary>
        public string Condition { get; private set; }
        /// <summary>Kennzeichung ob der Zustand des Artikels gültig ist</summary>
        public bool ConditionValid { get; private set; }
        /// <summary>Zustandskomponent des Produktes vom Amazon Marktplatz</summary>
        public string ConditionType { get; private set; }
        /// <summary>Kennzeichnung ob die Zustandskomponente gültig ist</summary>
        public bool ConditionTypeValid { get; private set; }
        /// <summary>Kennzeichnung ob das Anwendungsteil für den Zustand aufbereitet ist</summary>
        public bool ConditionComplete { get { return ConditionValid && ConditionTypeValid; } }
        /// <summary>Startdatum ab welchem ein Produkt als Sonderangebot (Rabatt) angeboten werden kann</summary>
        public string RebateStart { get; private set; }
        /// <summary>Kennzeichung ob das Startdatum des Rabatt-Anwendungsteiles ein gültiges Datumsformat ist</summary>
        public bool RebateStartValid { get; private set; }
        /// <summary>Enddatum ab welchem ein Produkt als Sonderangebot (Rabatt) angeboten wird</summary>
        public string RebateEnd { get; private set; }
        /// <summary>Kennzeichnung ob das Enddatum des Rabattes für das Anwendungsteil ein gültiges Datumsformat ist</summary>
        public bool RebateEndValid { get; private set; }
        /// <summary>Rabatt-spezifische Nachricht welche Kunden für das Sonderangebot angezeigt wird</summary>
        public string RebateMessage { get; private set; }
        /// <summary>Kennzeichung ob die Rabatt-Nachricht für das Angebot gültig ist</summary>
        public bool RebateMessageValid { get; private set; }
        /// <summary>Name des Rabattes</summary>
        public string RebateName { get; private set; }
        /// <summary>Kennzeichnung ob der Name für das Rabattangebot gültig ist</summary>
        public bool RebateNameValid { get; private set; }
        /// <summary>Kennzeichung ob Startdatum, Name und Nachricht des Rabattes gültig sind</summary>
        public bool RebateComplete { get { return RebateStartValid && RebateNameValid && RebateMessageValid; } }
        /// <summary>Anzahl der Artikel pro Verpackungseinheit</summary>
        public string ItemPackageQuantity { get; private set; }
        /// <summary>Kennzeichung ob die Anzahl der Artikel pro Verpackungseinheit gültig ist</summary>
        public bool ItemPackageQuantityValid { get; private set; }
        /// <summary>Kennzeichung der Anzahl Artikel in einem Verkaufspaket</summary>
        public string NumberOfItems { get; private set; }
        /// <summary>Kennzeichnung ob Anzahl Artikel in einem Verkaufspaket gültig ist</summary>
        public bool NumberOfItemsValid { get; private set; }
        /// <summary>Titel des Artikels für den Marktplatz</summary>
        public string Title { get; private set; }
        /// <summary>Kennzeichnung ob der Titel gültig ist</summary>
        public bool TitleValid { get; private set; }
        /// <summary>Marke / Herstellername des Produktes</summary>
        public string Brand { get; private set; }
        /// <summary>Kennzeichnung ob Marke / Herstellername gültig ist</summary>
        public bool BrandValid { get; private set; }
        /// <summary>Designer des Artkels (Hersteller / Erfinder)</summary>
        public string Designer { get; private set; }
        /// <summary>Kennzeichnung ob Designer gültig ist</summary>
        public bool DesignerValid { get; private set; }
        /// <summary>Produktbeschreibung für den Marktplatz</summary>
        public string Description { get; private set; }
        /// <summary>Kennzeichung ob die Produktbeschreibung gültig ist</summary>
        public bool DescriptionValid { get; private set; }
        /// <summary>Bulletpoint 1</summary>
        public string BulletPoint1 { get; private set; }
        /// <summary>Kennzeichnung ob Bulletpoint 1 gültig ist</summary>
        public bool BulletPoint1Valid { get; private set; }
        /// <summary>Bulletpoint 2</summary>
        public string BulletPoint2 { get; private set; }
        /// <summary>Kennzeichung ob Bulletpoint 2 gültig ist</summary>
        public bool BulletPoint2Valid { get; private set; }
        /// <summary>Bulletpoint 3</summary>
        public string BulletPoint3 { get; private set; }
        /// <summary>Kennzeichung ob Bulletpoint 3 gültig ist</summary>
        public bool BulletPoint3Valid { get; private set; }
        /// <summary>Bulletpoint 4</summary>
        public string BulletPoint4 { get; private set; }
        /// <summary>Kennzeichung ob Bulletpoint 4 gültig ist</summary>
        public bool BulletPoint4Valid { get; private set; }
        /// <summary>Bulletpoint 5</summary>
        public string BulletPoint5 { get; private set; }
        /// <summary>Kennzeichung ob Bulletpoint 5 gültig ist</summary>
        public bool BulletPoint5Valid { get; private set; }
        /// <summary>Kennzeichung ob mindestens 1 Bulletpoint gültig ist</summary>
        public bool BulletPointActive { get { return BulletPoint1Valid || BulletPoint2Valid || BulletPoint3Valid || BulletPoint4Valid || BulletPoint5Valid; } }
        /// <summary>Artikellänge</summary>
        public string ItemDimensionLength { get; private set; }
        /// <summary>Kennzeichnung ob Artikellänge gültig ist</summary>
        public bool ItemDimensionLengthValid { get; private set; }
        /// <summary>Maßeinheit für Artikellänge</summary>
        public string ItemDimensionLengthUnit { get; private set; }
        /// <summary>Kennzeichnung ob Maßeinheit für Artikellänge gültig ist</summary>
        public bool ItemDimensionLengthUnitValid { get; private set; }
        /// <summary>Artikelbreite</summary>
        public string ItemDimensionWidth { get; private set; }
        /// <summary>Kennzeichnung ob Artikelbreite gültig ist</summary>
        public bool ItemDimensionWidthValid { get; private set; }
        /// <summary>Maßeinheit für Artikelbreite</summary>
        public string ItemDimensionWidthUnit { get; private set; }
        /// <summary>Kennzeichnung ob Maßeinheit für Artikelbreite gültig ist</summary>
        public bool ItemDimensionWidthUnitValid { get; private set; }
        /// <summary>Artikelhöhe</summary>
        public string ItemDimensionHeight { get; private set; }
        /// <summary>Kennzeichnung ob Artikelhöhe gültig ist</summary>
        public bool ItemDimensionHeightValid { get; private set; }
        /// <summary>Maßeinheit für Artikelhöhe</summary>
        public string ItemDimensionHeightUnit { get; private set; }
        /// <summary>Kennzeichnung ob Maßeinheit für Artikelhöhe gültig ist</summary>
        public bool ItemDimensionHeightUnitValid { get; private set; }
        /// <summary>Artikelgewicht (Versandgewicht)</summary>
        public string ItemDimensionWeight { get; private set; }
        /// <summary>Kennzeichung ob Artikelgewicht gültig ist</summary>
        public bool ItemDimensionWeightValid { get; private set; }
        /// <summary>Maßeinheit für Artikelgewicht</summary>
        public string ItemDimensionWeightUnit { get; private set; }
        /// <summary>Kennzeichung ob Maßeinheit für Artikelgewicht gültig ist</summary>
        public bool ItemDimensionWeightUnitValid { get; private set; }

        /// <summary>
        /// Kennzeichnung im Falle, dass der Nutzer falsche Informationen zur Maßeinheit eingetragen hat. Es ist zwingend notwendig, bei schon eingetragenem Wert auch eine Maßinformation anzugeben
        /// </summary>
        public bool ItemDimensionMissingInput
        {
            // Reading this property has a side effect: each read can overwrite ErrorMessage, so
            // read it once and use the message right away, before another check replaces it.
            get
            {
                // The checks run in a fixed order (length, width, height, weight) and stop at the
                // first dimension whose value is valid but whose unit is not. Only that one
                // message is set, even if several units are missing, so reordering the branches
                // changes which error the user sees first.
                if (ItemDimensionLengthValid && !ItemDimensionLengthUnitValid)
                {
                    ErrorMessage = Formatter.Translation.GetTranslation("Maßeinheit für Höhe fehlt.", "Unit of measurement for height is missing.");
                    // Returning true means the dimension data must not be used as it stands, since
                    // a value without a unit cannot be interpreted.
                    return true;
                }
                else if (ItemDimensionWidthValid && !ItemDimensionWidthUnitValid)
                {
                    ErrorMessage = Formatter.Translation.GetTranslation("Maßeinheit für Breite fehlt.", "Unit of measurement for width is missing.");
                    // Width is checked only after length has passed, so a missing width unit shows
                    // up only once the length pair is complete.
                    return true;
                }
                else if (ItemDimensionHeightValid && !ItemDimensionHeightUnitValid)
                {
                    ErrorMessage = Formatter.Translation.GetTranslation("Maßeinheit für Länge fehlt.", "Unit of measurement for length is missing.");
                    // The height pair is reported only when both length and width passed their
                    // checks.
                    return true;
                }
                else if (ItemDimensionWeightValid && !ItemDimensionWeightUnitValid)
                {
                    // Weight is checked last. Its message appears only when all three size
                    // dimensions are consistent, so a missing weight unit can stay hidden behind
                    // an earlier error.
                    ErrorMessage = Formatter.Translation.GetTranslation("Maßeinheit für Gewicht fehlt.", "Unit of measurement for weight is missing.");
                    return true;
                }
                // When nothing is missing, ErrorMessage is left untouched rather than cleared, so
                // a message from an earlier read or another check can still be present while this
                // returns false. Callers should test the return value, not whether ErrorMessage is
                // empty.
                return false;
            }
        }
    }
}
