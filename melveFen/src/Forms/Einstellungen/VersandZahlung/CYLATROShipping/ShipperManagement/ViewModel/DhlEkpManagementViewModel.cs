using System.Collections.Generic;
using System.Linq;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The billing numbers (EKP) of one DHL account in their management, with the commands to add and to remove numbers.
/// </summary>
public class DhlEkpManagementViewModel
{
    public DhlEkpManagementViewModel(int kShipperAccount)
    {
        this.kShipperAccount = kShipperAccount;
        // The handlers get the chosen numbers as they were when the command ran: removing them changes the choice.
        RemoveCommand.ElementFactory = () => RemoveCommand.Element?.ToList();
    }

    public int kShipperAccount { get; }

    public DhlEkpDataSource DhlEkpCollection { get; set; }

    public SimpleAction AddNewCommand { get; } = new SimpleAction();

    /// <summary>Removes the chosen numbers; it can run while some are chosen.</summary>
    public ElementAction<IEnumerable<DhlEkpViewModel>> RemoveCommand { get; } = new ElementAction<IEnumerable<DhlEkpViewModel>>(items => items != null && items.GetEnumerator().MoveNext());
}
