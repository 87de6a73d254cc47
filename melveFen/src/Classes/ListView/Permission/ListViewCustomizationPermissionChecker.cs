/*
 * Grants list-view customization only when the shared Rechte instance reports the ListViewEdit
 * right.
 */
using melveFen.Classes.Rechteverwaltung;
using CYLATRO.Common.Forms.ListView.Common.Permission;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace melveFen.Classes.ListView.Permission {
    internal class ListViewCustomizationPermissionChecker : IListViewPermissionChecker {
        public bool CheckPermission() =>
            Rechte.Instance.CheckRecht(BenutzerRecht.ListViewEdit);
    }
}
