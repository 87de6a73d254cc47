// Written: the print texts' own texts; the first commit names only their namespace (the using of Models/IKundenDrucktext).
namespace melveFen.Classes.Einstellungen.KundenDrucktexte.Resources
{
    /// <summary>
    /// The texts of the customer print texts' management and of the choice for one customer.
    /// </summary>
    internal static class KundenDrucktexteResources
    {
        internal static string Verwaltung_Titel => "Kundendrucktexte";

        internal static string Auswahl_Titel => "Drucktext des Kunden";

        internal static string Auswahl_KeinDrucktext => "(kein Drucktext)";

        internal static string Bezeichnung => "Bezeichnung";

        internal static string AlleSprachen => "Alle Sprachen";

        internal static string Sprache => "Sprache";

        internal static string Neu => "Neu";

        internal static string Loeschen => "Löschen";

        internal static string NeuerDrucktext => "Neuer Drucktext";

        internal static string Loeschen_Frage => "Soll der Drucktext \"{0}\" gelöscht werden?";

        internal static string Angebotstext => "Angebot";

        internal static string Auftragstext => "Auftrag";

        internal static string Rechnungstext => "Rechnung";

        internal static string Lieferscheintext => "Lieferschein";

        internal static string Gutschrifttext => "Gutschrift";
    }
}
