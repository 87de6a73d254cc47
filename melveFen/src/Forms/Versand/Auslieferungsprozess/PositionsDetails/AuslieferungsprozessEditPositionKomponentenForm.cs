/*
 * Dialog that lists delivery positions through a list-view binder, showing the kLieferung column
 * with an edit control, and closes only through its button, which raises ActionClose.
 */
using System.Windows.Forms;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;
using talteNor.Actions;

namespace melveFen.Forms.Versand.Auslieferungsprozess.PositionsDetails
{
    public partial class AuslieferungsprozessEditPositionKomponentenForm : Form
    {
        public SimpleAction ActionClose;
        private readonly cylatroListViewExBinder<AuslieferungsPositionCtrl> _bListview;

        public AuslieferungsprozessEditPositionKomponentenForm()
        {
            ActionClose = new SimpleAction();
            InitializeComponent();
            _bListview = new cylatroListViewExBinder<AuslieferungsPositionCtrl>(cylatroListView);

            // In the designer the binder exists but no headers are configured.
            if (DesignMode) return;

            #region Binder CYLATROListview
            var header = _bListview.AvailableHeaders["kLieferung"];
            header.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroEditControl | talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.cylatroHeaderVisible;
            // Columns are shown in this order: kLieferung first, then the member the header
            // reports.
            _bListview.SelectHeaders(new[] { "kLieferung", header.Member });
            #endregion

            ActionClose.Bind(btnClose);
        }
    }
}
