using CYLATRO.Wawi.Style.Behaviors;
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace CYLATRO.PPS.Facilities.Behaviors
{
    /// <summary>
    /// Ermöglicht die Übergabe einer <see cref="TableView"/> an einen <see cref="DropDownButton"/>
    /// </summary>
    internal sealed class BarItemSourceBehavior : BehaviorBase<DropDownButton>
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register(nameof(Source), typeof(TableView), typeof(BarItemSourceBehavior),
                new PropertyMetadata(default));

        /// <summary>
        /// View mit den BarItems als RowCellMenuCustomizations, die in der Schaltfläche angezeigt werden sollen 
        /// </summary>
        public TableView Source
        {
            get => (TableView)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        protected override void SubscribeForEvents(DropDownButton control)
        {
            base.SubscribeForEvents(control);
            // Source is read once, when the behaviour attaches; binding or changing Source later
            // does not rebuild the menu.
            AddBarItemsFromSource(Source, control);
        }

        private void AddBarItemsFromSource(TableView source, DropDownButton control)
        {
            // Gibt es keine Quelle, Muss die Funktion nichts tun
            if (source is null || control is null)
                return;

            // Every attach creates a fresh PopupMenu and replaces whatever PopupContent the button
            // had before.
            var popupMenu = new PopupMenu();
            control.PopupContent = popupMenu;

            AddBarItemsFromSource(source, popupMenu);
        }

        private void AddBarItemsFromSource(TableView source, PopupMenu popupMenu)
        {
            // Entries are added in the order of RowCellMenuCustomizations; entries that are not
            // IBarItem, or not one of the copied types, are left out.
            foreach (var item in source.RowCellMenuCustomizations)
                AddBarItem(item, popupMenu);
        }

        private void AddBarItem(IBarManagerControllerAction item, PopupMenu popupMenu)
        {
            // Gibt es kein BarItem, muss keines hinzugefügt werden.
            if (item is not IBarItem sourceBarItem)
                return;


            // Gibt es kein BarItem, dass hinzugefügt werden kann, muss keines hinzugefügt werden
            var barItem = CreateBarItemFrom(sourceBarItem);
            if (barItem is null)
                return;

            // Füge das BarItem zum Popup-Menü hinzu
            popupMenu.Items.Add(barItem);
        }

        /// <summary>
        /// Diese Methode erstellt eine Kopie vom eingehenden BarItem abhängig vom Typ des BarItem
        /// </summary>
        private IBarItem CreateBarItemFrom(IBarItem barItem)
        {
            // The switch tests types in this order and the first match wins, so a more specific
            // type must come before a type it derives from.
            switch (barItem)
            {
                case BarSubItemLink barSubItemLink:
                {
                    // Link entries copy only BarItemName, so the new link refers to the same named
                    // item instead of holding its own copy of it.
                    return new BarSubItemLink
                    {
                        BarItemName = barSubItemLink.BarItemName
                    };
                }

                case BarButtonItemLink barButtonItemLink:
                {
                    return new BarButtonItemLink
                    {
                        BarItemName = barButtonItemLink.BarItemName
                    };
                }

                case BarItemSeparator:
                {
                    return new BarItemSeparator();
                }

                case BarItemLinkMenuHeader barItemLinkMenuHeader:
                {
                    return new BarItemLinkMenuHeader
                    {
                        BarItemName = barItemLinkMenuHeader.BarItemName
                    };
                }

                // Only Content is taken from a BarSubItem; its children are copied recursively,
                // with the same type rules as the top-level entries.
                case BarSubItem barSubItem:
                {
                    var newBarSubItem = new BarSubItem { Content = barSubItem.Content };

                    AddSubItems(newBarSubItem, barSubItem.Items);

                    return newBarSubItem;
                }

                // Unknown entry types give null, which both callers skip, so they never reach the
                // menu.
                default:
                {
                    return null;
                }
            }
        }

        private void AddSubItems(BarSubItem subItem, CommonBarItemCollection items)
        {
            foreach (var sourceBarItem in items)
            {
                var barItem = CreateBarItemFrom(sourceBarItem);
                // Unsupported child entries are skipped, so a sub menu whose children are all
                // unsupported stays empty.
                if (barItem is null)
                    continue;

                subItem.Items.Add(barItem);
            }
        }
    }
}
