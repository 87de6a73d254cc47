/*
 * Shows a dialog listing duplicate entries in a data list view, with a footer that offers only an
 * OK button. The constructor builds the controls, then wraps the list view in a typed view, and
 * setting DataSource fills that view.
 */
using privaNix;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using CYLATRO.Database;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using System.ComponentModel;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    public partial class VorlagenVerwaltungImportAuswahl : BaseForm, IForm<VorlagenVerwaltungImportAuswahl, VorlagenVerwaltungVlg3DuplicateDataSource>
    {
        /// <summary>
        /// Typed wrapper over the designer's dataListView, so the list binds to duplicate models
        /// directly.
        /// </summary>
        private readonly TypedDataListView<VorlagenVerwaltungVlg3DuplicateModel> _dlvImportAuswahl;

        private VorlagenVerwaltungVlg3DuplicateDataSource _dataSource;
        #region Constructors

        public VorlagenVerwaltungImportAuswahl()
        {
            // Must run first, since the footer and list view used below are created here.
            InitializeComponent();
            InitializeFooterButtons();
            cylatroDialogFooter1.AssignToForm(this);
            _dlvImportAuswahl = new TypedDataListView<VorlagenVerwaltungVlg3DuplicateModel>(dataListView);
        }

        #endregion
        private void InitializeFooterButtons()
        {
            // Clearing first leaves the footer with exactly one OK button.
            cylatroDialogFooter1.Buttons.Clear();
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem()
            {
                Type = cylatroFooterType.Ok
            });
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VorlagenVerwaltungVlg3DuplicateDataSource DataSource 
        {
            get 
            {
                return _dataSource;
            }
            set 
            {
                _dataSource = value;
                // Value must not be null, since ChangeableDuplicates is read from it.
                _dlvImportAuswahl.DataSource = value.ChangeableDuplicates;
            }
        }
    }
}
