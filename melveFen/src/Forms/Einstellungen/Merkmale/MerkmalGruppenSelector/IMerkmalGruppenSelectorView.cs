/*
 * View contract with one event that passes the view itself when group management is clicked.
 */
using prireTec.classes.Models;
using System;
namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector
{
    public interface IMerkmalGruppenSelectorView
    {
        public event Action<IMerkmalGruppenSelectorView> OnGruppenVerwaltungClick;
    }
}
