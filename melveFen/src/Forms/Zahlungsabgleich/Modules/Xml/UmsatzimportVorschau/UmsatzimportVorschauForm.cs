/*
 * Shows a preview of imported transactions in a list dialog. The constructor builds the designer
 * controls, attaches the footer buttons to the form, and wraps the list view in a typed view that
 * DataSource reads from and writes to.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml.UmsatzimportVorschau
{
    internal sealed partial class UmsatzimportVorschauForm : BaseForm
    {
        public UmsatzimportVorschauForm()
        {
            InitializeComponent();
            dlgFooter.AssignToForm(this);
            _lvUmsätze = new TypedDataListView<UmsatzvorschauViewModel>(lvUmsaetze);
        }

        protected override void InitializeBinding()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IList<UmsatzvorschauViewModel> DataSource
        {
            // Returns a new list copied from the view's data, or null when no data is set, so
            // adding or removing items does not change the view.
            get => _lvUmsätze.DataSource?.ToList();
            set => _lvUmsätze.DataSource = value;
        }
    }
}
