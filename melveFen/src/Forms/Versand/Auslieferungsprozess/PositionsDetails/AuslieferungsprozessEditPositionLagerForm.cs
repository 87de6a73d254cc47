/*
 * Dialog that lists delivery positions through a list-view binder with the kLieferung column
 * editable. DataSource passes straight through to the binder. Closing goes through ActionClose,
 * raised by the button or by Escape, since the form has no control box.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.Collections;

namespace melveFen.Forms.Versand.Auslieferungsprozess.PositionsDetails
{
    public partial class AuslieferungsprozessEditPositionLagerForm : Form
    {
        public SimpleAction ActionClose;
        private readonly cylatroListViewExBinder<AuslieferungsPositionCtrl> _bListview;

        public brireRix<AuslieferungsPositionCtrl> DataSource
        {
            // The cast expects the binder to hold a brireRix; anything else assigned to the binder
            // directly would make this getter throw InvalidCastException.
            get => (brireRix<AuslieferungsPositionCtrl>)_bListview.DataSource;
            set => _bListview.DataSource = value;
        }

        public AuslieferungsprozessEditPositionLagerForm()
        {
            ActionClose = new SimpleAction();
            InitializeComponent();
            _bListview = new cylatroListViewExBinder<AuslieferungsPositionCtrl>(cylatroListView);

            // In the designer the binder exists but no headers are configured.
            if (DesignMode) return;

            #region Binder CYLATROListview
            var header = _bListview.AvailableHeaders["kLieferung"];
            header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroEditControl | talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroHeaderVisible;
            _bListview.SelectHeaders(new[] { "kLieferung", header.Member });
            #endregion

            ActionClose.Bind(btnClose);
        }

        private void AuslieferungsprozessEditPositionLagerForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Escape (character 27) reaches the form even while a list
            // control has focus.
            if (e.KeyChar == 27) ActionClose.Fire();
        }
    }
}
