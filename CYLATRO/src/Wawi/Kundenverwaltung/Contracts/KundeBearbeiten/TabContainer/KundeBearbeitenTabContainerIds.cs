/*
 * Defines the string ids of the customer edit dialog's two docking containers and its tab
 * contents, plus the default tab layout built from them. Each TabLayoutItem pairs one container id
 * with one content id. Because layout comparison and merging match items by ContentId alone, these
 * strings act as the identity of each tab.
 */
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.TabContainer
{
    public class
        KundeBearbeitenContainerIds // ist public, weil die VistaPrefs zwischen Assemblies in den AnpassenViews verwendet wird...
    {
        /// <summary>
        /// These values differ from the ids in KundenDetailsTabContainerIds, so the two sets of
        /// containers never share a name.
        /// </summary>
        public static readonly string LeftContainer = "LeftKundeEditDataContainer";

        public static readonly string RightContainer = "RightKundeEditDataContainer";
    }

    public class ContentIds
    {
        /// <summary>
        /// With nameof, each value equals its field name, so renaming a field also changes its id
        /// string. Layouts built with the old id would then no longer match by ContentId.
        /// </summary>
        public static readonly string Abonnements = nameof(Abonnements);
        public static readonly string Adressen = nameof(Adressen);
        public static readonly string Angebote = nameof(Angebote);
        public static readonly string Auftraege = nameof(Auftraege);
        public static readonly string Pakete = nameof(Pakete);
        public static readonly string Rechnungen = nameof(Rechnungen);
        public static readonly string RechnungsKorrekturen = nameof(RechnungsKorrekturen);
        public static readonly string Retouren = nameof(Retouren);
        /// <summary>
        /// The id string differs from the field name; anything comparing ContentIds sees
        /// "VerkaufteArtikel".
        /// </summary>
        public static readonly string GekaufteArtikel = "VerkaufteArtikel";
        public static readonly string Ansprechpartner = nameof(Ansprechpartner);
        public static readonly string Tickets = nameof(Tickets);
        public static readonly string Bankverbindungen = nameof(Bankverbindungen);
        public static readonly string ShopZuordnungen = nameof(ShopZuordnungen);
        public static readonly string EigeneFelder = nameof(EigeneFelder);
        public static readonly string DraderioLagerZuweisung = nameof(DraderioLagerZuweisung);
        public static readonly string DradeRioKundeSettings = nameof(DradeRioKundeSettings);
        public static readonly string Abrechung = nameof(Abrechung);
        public static readonly string CustomerQueries = nameof(CustomerQueries);
    }

    /// <summary>
    /// Default is expression-bodied, so each access builds a new TabLayout.
    /// </summary>
    public static class StoredLayouts
    {
        /// <summary>
        /// DisplayIndex counts separately for each container. Here the left container uses 0 to 4
        /// and the right container uses 0. One active tab per container: Adressen on the left and
        /// EigeneFelder on the right. DraderioLagerZuweisung is left with index 4 and is not
        /// active.
        /// </summary>
        public static TabLayout Default => new(new[]
        {
            new TabLayoutItem(KundeBearbeitenContainerIds.LeftContainer, ContentIds.Adressen, 0, true),
            new TabLayoutItem(KundeBearbeitenContainerIds.LeftContainer, ContentIds.Ansprechpartner, 1, false),
            new TabLayoutItem(KundeBearbeitenContainerIds.LeftContainer, ContentIds.Bankverbindungen, 2, false),
            new TabLayoutItem(KundeBearbeitenContainerIds.LeftContainer, ContentIds.ShopZuordnungen, 3, false),
            new TabLayoutItem(KundeBearbeitenContainerIds.RightContainer, ContentIds.EigeneFelder, 0, true),
            new TabLayoutItem(KundeBearbeitenContainerIds.LeftContainer, ContentIds.DraderioLagerZuweisung, 4, false),
        });
    }
}
