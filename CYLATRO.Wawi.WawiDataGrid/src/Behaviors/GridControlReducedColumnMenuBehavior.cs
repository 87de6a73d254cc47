/*
 * Removes the grouping-related entries from a DevExpress grid's column header context menu. Setup
 * subscribes a handler to the grid view's ShowGridMenu event, and every time a column menu opens
 * the handler queues remove actions for five default items: group box, group column, group summary
 * editor, clear group summary sorting and clear grouping. Cleanup detaches the same handler.
 */
using CYLATRO.Wawi.Style.Behaviors;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;

namespace CYLATRO.Wawi.WawiDataGrid.Behaviors
{
    internal class GridControlReducedColumnMenuBehavior : BehaviorBase<GridControl>
    {
        /// <inheritdoc />
        protected override void OnSetup()
        {
            if (this.AssociatedObject.View != null)
            {
                // Unsubscribing first keeps the handler attached once even if setup runs again.
                // Only the view present at setup time is hooked; a view assigned later is not
                // subscribed here.
                this.AssociatedObject.View.ShowGridMenu -= this.ViewOnShowGridMenu;
                this.AssociatedObject.View.ShowGridMenu += this.ViewOnShowGridMenu;
            }
        }

        private void ViewOnShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // Menus of any other type are left unchanged.
            if (e.MenuType == GridMenuType.Column)
            {
                // The actions go into this menu's customization list, so they are added again on
                // every opening rather than stored once.
                e.Customizations.Add(new RemoveBarItemAndLinkAction()
                {
                    ItemName = DefaultColumnMenuItemNames.GroupBox
                });

                e.Customizations.Add(new RemoveBarItemAndLinkAction()
                {
                    ItemName = DefaultColumnMenuItemNames.GroupColumn
                });

                e.Customizations.Add(new RemoveBarItemAndLinkAction()
                {
                    ItemName = DefaultColumnMenuItemNames.GroupSummaryEditor
                });

                e.Customizations.Add(new RemoveBarItemAndLinkAction()
                {
                    ItemName = DefaultColumnMenuItemNames.ClearGroupSummarySorting
                });

                e.Customizations.Add(new RemoveBarItemAndLinkAction()
                {
                    ItemName = DefaultColumnMenuItemNames.ClearGrouping
                });
            }
        }

        /// <inheritdoc />
        protected override void OnCleanup()
        {
            if (this.AssociatedObject != null && this.AssociatedObject.View != null)
            {
                // Only unsubscribes when a view is set; without a view there is nothing to detach.
                this.AssociatedObject.View.ShowGridMenu -= this.ViewOnShowGridMenu;
            }
        }

        /// <inheritdoc />
        protected override void OnFirstHookUp()
        {
        }
    }
}
