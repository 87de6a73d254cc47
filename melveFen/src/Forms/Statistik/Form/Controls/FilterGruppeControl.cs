/*
 * Shows one filter group as tabs, one page per filter. List filters get a StandartFilterControl,
 * and GUI filters get an ExtendedFilterControl wired to the filter's own add and delete methods.
 * Both kinds share tabControl1, and each page's Tag holds its filter model, which is how the
 * getters recover both lists from the same set of pages. Setting Datasource hands the group model
 * to the binder, and InitializeBindings pairs its ListenFilterList and GuiFilter with the private
 * properties that build the pages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Statistik.Form.Controls.Filter;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung;
using talteNor.Binding;
using talteNor.Statistik;
using privaNix;

namespace melveFen.Forms.Statistik.Form.Controls;

[ToolboxItem(false)]
public partial class FilterGruppeControl : cylatroUserControl
{
    private readonly ObjectBinder<FilterGruppeControl, FilterGruppierungViewModel> _binder;

    public FilterGruppeControl()
    {
        InitializeComponent();
        // This has to follow InitializeComponent, which creates the errorProvider1 that the binder
        // receives.
        _binder = new ObjectBinder<FilterGruppeControl, FilterGruppierungViewModel>(this, errorProvider1);

        if(!DesignMode)
            InitializeBindings();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FilterGruppierungViewModel Datasource
    {
        get => _binder.DataSource;
        set => _binder.DataSource = value;
    }

    private List<ListenFilterViewModel> ListenFilter
    {
        get
        {
            // The as cast yields null for pages tagged with a GuiFilterViewModel, and OfType drops
            // those nulls, so only list-filter pages are returned, in current tab order.
            var list = tabControl1.TabPages.Cast<TabPage>().Select(x => x.Tag as ListenFilterViewModel).OfType<ListenFilterViewModel>();

            return list.ToList();
        }
        set
        {
            // A null value adds nothing. Existing pages are not removed: new pages are appended
            // and then every page is re-sorted.
            foreach (var filter in value ?? [])
            {
                var tabPage = new TabPage(filter.Name) { Tag = filter };
                var filterControl = new StandartFilterControl
                {
                    Datasource = filter,
                    Dock = DockStyle.Fill
                };
                tabPage.Controls.Add(filterControl);
                tabControl1.TabPages.Add(tabPage);
            }

            // Sorts all pages by caption, so list and GUI filter tabs end up interleaved; for
            // captions "B" (list) and "A" (GUI) the order becomes A, B. Clearing the pages and
            // adding them back is how the new order is applied.
            var orderedTabPages = tabControl1.TabPages.Cast<TabPage>().ToList().OrderBy(x => x.Text).ToArray();
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.AddRange(orderedTabPages);
        }
    }

    private List<GuiFilterViewModel> GuiFilter
    {
        get
        {
            var list = tabControl1.TabPages.Cast<TabPage>().Select(x => x.Tag as GuiFilterViewModel).OfType<GuiFilterViewModel>();

            return list.ToList();
        }
        set
        {
            foreach (var filter in value ?? [])
            {
                var tabPage = new TabPage(filter.Name) { Tag = filter };
                var filterControl = new ExtendedFilterControl
                {
                    Datasource = filter,
                    Dock = DockStyle.Fill
                };
                // Each lambda captures the current iteration's filter, so every page's buttons act
                // on its own filter model.
                filterControl.AddAction.Run +=
                    (_, _) =>
                    {
                        filter.OeffneAuswahlFenster();
                    };
                filterControl.DeleteAllAction.Run +=
                    (_, _) =>
                    {
                        filter.ClearListe();
                    };
                filterControl.DeleteSelectedAction.Run +=
                    (_, args) =>
                    {
                        filter.LoescheSelektierteListe(args.Element);
                    };
                tabPage.Controls.Add(filterControl);
                tabControl1.TabPages.Add(tabPage);
            }

            var orderedTabPages = tabControl1.TabPages.Cast<TabPage>().ToList().OrderBy(x => x.Text).ToArray();
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.AddRange(orderedTabPages);
        }
    }

    private void InitializeBindings()
    {
        _binder.Bind(
            ds => ds.ListenFilterList,
            ctrl => ctrl.ListenFilter
        );

        _binder.Bind(
            ds => ds.GuiFilter,
            ctrl => ctrl.GuiFilter
        );
    }
}
