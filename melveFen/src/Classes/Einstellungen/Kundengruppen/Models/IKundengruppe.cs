/*
 * Customer group with name, discount, print-text link, net-price display flag, default flag and
 * list-view projections for default state and language coverage.
 */
namespace melveFen.Classes.Einstellungen.Kundengruppen.Models;


public interface IKundengruppe
{
    bool AlleSprachenGesetztListView { get; }

    string Bezeichnung { get; set; }

    int InterneKundengruppennummer { get; set; }

    int InterneKundenDrucktextNummer { get; set; }

    bool IstNettopreiseImWebShopAnzeigen { get; set; }

    bool IstStandard { get; set; }
    
    /// <summary>
    /// Read-only integer form of IstStandard for list views; the mapping is decided by each
    /// implementation.
    /// </summary>
    int IstStandardListView { get; }

    decimal Rabatt { get; set; }

}
