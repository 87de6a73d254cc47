// Stand-in for DevExpress.Xpf.Grid.GridMenuEventArgs (DevExpress WPF grid): a menu of the grid opens; its customizations
// change its entries.
using System;
using System.Collections.ObjectModel;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(GridMenuType menuType)
        {
            MenuType = menuType;
        }

        public GridMenuType MenuType { get; }

        public Collection<IBarManagerControllerAction> Customizations { get; } = new Collection<IBarManagerControllerAction>();
    }
}
