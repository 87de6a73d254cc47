/*
 * Exposes a controller for managing free fields that bundles its view, repository and view model
 * and shows them as a dialog.
 */
using melveFen.Forms.Einstellungen.Freifelder;
using melveFen.Models.MVCModels.Einstellungen.Freifelder;
using melveFen.Models.MVCModels.Einstellungen.Freifelder.ViewModels;
using prireTec.classes.Models.Attribute;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Einstellungen.Freifelder
{
    public interface IFreifeldVerwaltungController
    {
        IFreifeldVerwaltungView View { get; }

        IFreifeldRepository Repository { get; }

        IFreifeldVerwaltungViewModel Model { get; }

        /// <summary>
        /// Returns the WinForms dialog result, so callers can tell how the dialog was closed.
        /// </summary>
        DialogResult ShowDialog();
    }
}
