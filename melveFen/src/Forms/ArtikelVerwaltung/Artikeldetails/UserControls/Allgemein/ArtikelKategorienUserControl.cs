/*
 * Shows an article's Kategorieartikel entries in a list view through a binder, with add and delete
 * buttons wired to two actions. The constructor creates the actions, builds the designer controls,
 * and then, outside design mode, binds the list, buttons and actions and shows only the Kategorie
 * column at width 200. DataSource passes straight through to the binder. The Delete key fires the
 * same delete action as its button.
 */
using System.Windows.Forms;
using melveFen.Forms.Binder;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein {
    public partial class ArtikelKategorienUserControl : privaNix.cylatroUserControl {

        public prireTec.Collections.brireRix<cylatroKategorieartikel> DataSource {
            get { return (brireRix<cylatroKategorieartikel>)binder.DataSource; }
            set { binder.DataSource = value; }
        }

        public cylatroAction<cylatroKategorieartikel> ActionAdd;
        public cylatroAction<cylatroKategorieartikel> ActionDelete;

        private readonly cylatroListViewExBinder<cylatroKategorieartikel> binder;

        public ArtikelKategorienUserControl() {
            ActionAdd = new cylatroAction<cylatroKategorieartikel>();
            ActionDelete = new cylatroAction<cylatroKategorieartikel>();
            InitializeComponent();

            // When DesignMode reports true, binder stays null and the actions stay unbound, so
            // DataSource must not be read or set there.
            if (DesignMode)
                return;

            binder = new cylatroListViewExBinder<cylatroKategorieartikel>(listViewKategorien);
            ActionAdd.Bind(buttonAdd);
            ActionDelete.Bind(buttonDelete);
            binder.BindAction(ActionAdd, ActionDelete);

            InitHeaders();
        }

        private void InitHeaders() {
            cylatroListViewExHeader header = binder.AvailableHeaders["Kategorie"];
            header.Size = 200;

            binder.SelectHeaders(header.Member);
        }

        private void listViewKategorien_KeysPressed(talteNor.cylatroListViewEx.cylatroKeyPressed cylatroKeyPressed) {
            if (cylatroKeyPressed.Key == Keys.Delete) {
                ActionDelete.Fire();
            }
        }
    }
}
