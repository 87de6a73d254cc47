namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// Die Ansichten des WMS, die MainView.ShowView öffnet und die Navigation anbietet.
    /// None öffnet nichts, NotSet kennzeichnet Einträge der Navigation ohne eigene Ansicht.
    /// </summary>
    public enum Views
    {
        None,
        NotSet,
        Dashboard,
        Oberflaeche,
        Tester,
        // Wareneingang
        WEAuswahl,
        Wareneingang,
        WareneingangFrei,
        // Warenausgang
        Picklisten,
        WAScanInBox,
        BoxenUebersicht,
        WAVersandmaske,
        EazyShipping,
        AuftragVerpacken,
        MobilerPacktisch,
        AuftragsUebersicht,
        // Intern
        Umlagerung,
        Plusbuchung,
        Minusbuchung,
        StellplatzUebersicht,
        ArtikelUebersicht,
        ArtikelVerlauf,
        ArtikelzustandAendern,
        Inventur,
        // Retouren
        RetoureAuswaehlen,
        RetoureAnlegen,
        RetoureBearbeiten,
        // Einstellungen
        LagerKonfig,
        StellplatzKonfig,
        StellplatzAssistent,
        WarenlagerplatzAnlegen,
        LHMVerwaltung,
        VorlagenVerwaltung,
        Versandverwaltung,
        ArbeitsPlatzKonfiguration
    }
}
