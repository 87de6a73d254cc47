/*
 * This is a user control showing one unit's per-language names in a list view, with the unit's
 * standard name as the group box caption. The SimpleObjectBinder maps
 * EinheitenSprachenListeMitStandard.Standardname to Einheit and its DataSource to
 * DataSourceListView. DataSourceListView then forwards the list to the list view binder. The
 * constructor's order matters: the designer controls must exist before either binder is created,
 * and ListViewBinder must exist before InitializeBindings reads its headers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Einstellungen.Einheiten;
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;



namespace melveFen.Forms.Einstellungen.Einheiten
{
    [ToolboxItem(true)]
    public partial class EinheitenDetails : cylatroUserControl
    {
        public readonly cylatroListViewExBinder<cylatroEinheitsprache> ListViewBinder;
        private readonly SimpleObjectBinder<EinheitenSprachenListeMitStandard> einheiitsSpracheBinder;


        public EinheitenDetails()
        {
            InitializeComponent();
            einheiitsSpracheBinder = new SimpleObjectBinder<EinheitenSprachenListeMitStandard>(this, ErrorProvider);
            ListViewBinder = new cylatroListViewExBinder<cylatroEinheitsprache>(cylatroListView)
                                 {
                                     AutoResizeLastColumnExperimentalMode = true
                                 };
            InitializeBindings();
        }

        public void InitializeBindings()
        {
            // Binding Standardname to Einheit makes the group box caption show the unit's standard
            // name.
            einheiitsSpracheBinder.Bind(() => EinheitDataSource.Standardname,
                                        () => Einheit,
                                        grpEinheit);

            einheiitsSpracheBinder.Bind(() => EinheitDataSource.DataSource,
                                        () => DataSourceListView, cylatroListView);

            // The language column is set read-only, so it can only be viewed, not changed, in the
            // list.
            var sprache = ListViewBinder.AvailableHeaders["Sprache"];
            sprache.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ReadOnly;

            var einheit = ListViewBinder.AvailableHeaders["Einheit"];
            // This selects the Einheit and Sprache headers, passed in that order, as the columns
            // to use.
            ListViewBinder.SelectHeadersByHeaders(einheit, sprache);
        }

        public EinheitenSprachenListeMitStandard EinheitDataSource
        {
            get { return einheiitsSpracheBinder.DataSource; }
            set
            {
                einheiitsSpracheBinder.DataSource = value;
            }
        }

        public string Einheit
		{
            get { return grpEinheit.Text; }
            set { grpEinheit.Text = value; }
        }

        public BindingList<cylatroEinheitsprache> DataSourceListView
        {
            get { return ListViewBinder.DataSource; }
            set
            {
                // A null list disables the whole control before it is handed to the list view
                // binder.
                Enabled = value != null;
                ListViewBinder.DataSource = value;
            }
        }
    }
}
