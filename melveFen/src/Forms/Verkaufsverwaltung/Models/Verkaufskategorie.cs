namespace melveFen.Forms.Verkaufsverwaltung.Models
{
    /// <summary>
    /// Zum Filtern und Clustern der Verkäufe für den <see cref="ViewModel.VerkaufsmanagementViewModel"/>
    /// </summary>
    internal enum Verkaufskategorie
    {
		/// <summary>
		/// Alle Abonnements
		/// </summary>
        AbonnementeAlle,
        /// <summary>
        /// Fällige Abonnements
        /// </summary>
        AbonnementeFaellige,
        /// <summary>
        /// Vollständig abgelaufene Abonnements
        /// </summary>
        AbonnementeAbgelaufenVollstaendig,
        /// <summary>
        /// Teilweise abgelaufene Abonnements
        /// </summary>
        AbonnementeAbgelaufenTeilweise,
        /// <summary>
        /// Members without doc comments still take the next value in sequence.
        /// </summary>
        AbonnementeMitAuftrag,
        AbonnementeOhneAuftrag,
		/// <summary>
		/// Alle Angebote
		/// </summary>
        AngeboteAlle,
		/// <summary>
		/// Angebote ohne Bestellung
		/// </summary>
        AngeboteOhneAuftrag,
		/// <summary>
		/// Ausgegebene Angebote
		/// </summary>
        AngeboteAusgegeben,
		/// <summary>
		/// Angebote mit bestellung
		/// </summary>
        AngeboteMitAuftrag,
		/// <summary>
		/// Stornierte Angebote
		/// </summary>
        AngeboteStorniert,
		/// <summary>
		/// Alle Aufträge
		/// </summary>
        AufträgeAlle,
		/// <summary>
		/// Fehlerhafte Aufträge
		/// </summary>
        AuftraegeFehlerhaft,
		/// <summary>
		/// Aufträge ohne Rechnung
		/// </summary>
        AufträgeOhneRechnung,
		/// <summary>
		/// Aufträge mit vollständiger Rechnung
		/// </summary>
        AuftraegeMitRechnungVollstaendig,
		/// <summary>
		/// Aufträge mit unvollständiger Rechnung
		/// </summary>
        AuftraegeMitRechnungUnvollstaendig,
        /// <summary>
        /// Values are implicit and sequential, so inserting or reordering members shifts every
        /// later value.
        /// </summary>
        AufträgeExterneRechnung,
		/// <summary>
		/// Bezahlte Aufträge
		/// </summary>
        AufträgeBezahlt,
		/// <summary>
		/// Unbezahlte Aufträge
		/// </summary>
        AufträgeUnbezahlt,
		/// <summary>
		/// Stornierte Aufträge
		/// </summary>
        AufträgeStorniert,
		/// <summary>
		/// Lieferrückstände
		/// </summary>
        AufträgeNichtGeliefert,
		/// <summary>
		/// Ausgelieferte Aufträge
		/// </summary>
        AufträgeGeliefert,
		/// <summary>
		/// Zurückgehaltene Aufträge
		/// </summary>
        AufträgeZurückgehalten,
        /// <summary>
        /// AuftraegePending uses ae, while its neighbours use ä; keep the exact spelling when
        /// referring to it.
        /// </summary>
        AuftraegePending,
        AufträgeUmtausch,
		/// <summary>
		/// Alle Rechnungen
		/// </summary>
        RechnungenAlle,
		/// <summary>
		/// Bezahlte Rechnungen
		/// </summary>
        RechnungenBezahlt,
		/// <summary>
		/// Unbezahlte Rechnungen
		/// </summary>
        RechnungenUnbezahlt,
		/// <summary>
		/// Angemahnte Rechnungen
		/// </summary>
        RechnungenAngemahnt,
		/// <summary>
		/// Rechnungen im Entwurf
		/// </summary>
        RechnungenEntwurf,
        /// <summary>
        /// Correction and cancellation categories follow the invoice categories.
        /// </summary>
        Rechnungskorrekturen,
        RechnungenStorniert,
        RechnungskorrekturenStorniert,

        RechnungskorrekturenOhneRechnung,

        RechnungskorrekturenMitRechnung,
		/// <summary>
		/// Rechnungskorrekturen im Entwurf
		/// </summary>
        RechnungskorrekturenEntwurf,
        /// <summary>
        /// Stornobelege and ExterneBelege split into subcategories, each with an "all" member
        /// first.
        /// </summary>
        StornobelegeAlle,
        StornobelegeRechnung,
        StornobelegeRechnungskorrektur,
        ExterneBelege,
        ExterneBelegeRechnungen,
        ExterneBelegeRechnungskorrekturen,
        ExterneBelegeVernichtungsbelege,
        /// <summary>
        /// Pinned at 99, apart from the sequential values, so adding categories before it does not
        /// move it.
        /// </summary>
        CustomListView = 99
    }
}
