/*
 * Shows the attribute management dialog and exposes its view model.
 */
using melveFen.Forms.Einstellungen.Attribute;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Einstellungen.Attribute;

public interface IAttributVerwaltungController
{
    IAttributVerwaltungViewModel Model { get; }
    DialogResult ShowDialog();
}
