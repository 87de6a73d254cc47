/*
 * Rebuilds a TreeView from the view model's root categories whenever the DataContext changes and
 * reports each choice back through Waehle: in multi-selection mode through a check box on every
 * node, otherwise through the tree's selected item.
 */
using System.Windows;
using System.Windows.Controls;
using CYLATRO.Wawi.Contracts.Mvcvm.View;

namespace CYLATRO.Wawi.ArtikelVerwaltung.KategorienSelector
{
    /// <summary>
    /// Shows the category tree of <see cref="KategorienSelectorViewModel" />: a check box for each category where several
    /// may be chosen, else the selected category is the choice.
    /// </summary>
    public class KategorienSelectorView : UserControl, IViewFor<KategorienSelectorViewModel>
    {
        private readonly TreeView _baum = new TreeView { MinWidth = 320, MinHeight = 360 };

        public KategorienSelectorView()
        {
            Content = _baum;
            // Nodes are built only here, and AllowMultiSelection is read while building, so it
            // must be set before the DataContext for the right kind of header to appear.
            DataContextChanged += (_, _) => Fuelle();
            _baum.SelectedItemChanged += (_, e) =>
            {
                // In multi-selection mode, selecting a row changes nothing; only the check boxes
                // do. The Tag holds the category key that Eintrag put there.
                if (DataContext is KategorienSelectorViewModel viewModel && !viewModel.AllowMultiSelection && e.NewValue is TreeViewItem item)
                {
                    viewModel.Waehle((int)item.Tag, true);
                }
            };
        }

        private void Fuelle()
        {
            // Clearing first keeps a second DataContext change from adding the tree twice.
            _baum.Items.Clear();
            if (DataContext is KategorienSelectorViewModel viewModel)
            {
                foreach (var knoten in viewModel.Wurzeln)
                {
                    _baum.Items.Add(Eintrag(viewModel, knoten));
                }
            }
        }

        private static TreeViewItem Eintrag(KategorienSelectorViewModel viewModel, KategorieKnoten knoten)
        {
            // The category key travels in Tag so the selection handler can read it back with a
            // cast to int.
            var item = new TreeViewItem { Tag = knoten.KKategorie };
            if (viewModel.AllowMultiSelection)
            {
                // The box starts ticked for keys already in Ausgewaehlt; the handlers are attached
                // after IsChecked is set, so building the tree never calls Waehle.
                var auswahl = new CheckBox { Content = knoten.Name, IsChecked = viewModel.Ausgewaehlt.Contains(knoten.KKategorie) };
                auswahl.Checked += (_, _) => viewModel.Waehle(knoten.KKategorie, true);
                auswahl.Unchecked += (_, _) => viewModel.Waehle(knoten.KKategorie, false);
                item.Header = auswahl;
            }
            else
            {
                item.Header = knoten.Name;
            }

            // Recurses into the subcategories, so the view's tree has exactly the depth of the
            // view model's nodes.
            foreach (var unterkategorie in knoten.Unterkategorien)
            {
                item.Items.Add(Eintrag(viewModel, unterkategorie));
            }

            return item;
        }
    }
}
