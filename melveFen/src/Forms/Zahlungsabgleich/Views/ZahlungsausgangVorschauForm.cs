/*
 * Shows a list of outgoing-payment view models in a dialog. The footer's Other button runs an edit
 * action on the current selection, and Confirm and Cancel close the dialog with OK or Cancel. The
 * constructor builds the controls and then wraps the list view in a typed view. Callers supply the
 * list through Datasource.
 */
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;
using privaNix;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Views
{
    /// <summary>
    /// <para>Hier können Sie individuelle Zahlungsausgänge nachbearbeiten</para>
    /// </summary>
    public partial class ZahlungsausgangVorschauForm : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        private readonly TypedDataListView<ZahlungsausgangDetailViewModel> typedListView;
        private IList<ZahlungsausgangDetailViewModel> datasource;
        private readonly ElementAction<IList<ZahlungsausgangDetailViewModel>> editAction;

        /// <summary>
        /// <para>Konstruktor</para>
        /// <para>In diesem wird die Komponenten der Dialog hergerichtet. </para>
        /// </summary>
        public ZahlungsausgangVorschauForm()
        {
            this.editAction = ActionFactory.ForSingleArgument<ZahlungsausgangDetailViewModel>((item) => item != null);

            this.InitializeComponent();
            // Must follow InitializeComponent, because the footer buttons exist only after it.
            this.InitializeFooter();

            this.typedListView = new TypedDataListView<ZahlungsausgangDetailViewModel>(this.listView);
            this.listView.EditCommand = this.editAction;
            this.listView.AutoSelectFirstItem = true;
            // The action's element is the typed view's selected items, so with MultiSelect on it
            // can receive several rows at once.
            this.editAction.Element = this.typedListView.SelectedItems;
            this.editAction.Bind(this.footer.getButton(privaNix.cylatroFooterType.Other));

            // Replaces the designer texts of buttons, header and list with the resource strings.
            InitializeLocalizations();
        }

        #region Eigenschaften
        /// <summary>
        /// <para>Datenquelle für die Zahlungsausgänge</para>
        /// </summary>
        public IList<ZahlungsausgangDetailViewModel> Datasource
        {
            get => this.datasource;
            set
            {
                // The field and the typed list view get the same list, so the getter returns
                // exactly what is displayed.
                this.datasource = value;
                this.typedListView.DataSource = value;
            }
        }
        /// <summary>
        /// <para>Geordneter Zugriff auf EditAction</para>
        /// </summary>
        public ElementAction<IList<ZahlungsausgangDetailViewModel>> ZahlungsausgangDetailViewModelEditAction
        {
            get => this.editAction;
        }
        #endregion
        /// <summary>
        /// <para>Konfiguration des Footers</para>
        /// </summary>
        private void InitializeFooter()
        {
            // The Other button gets no DialogResult, so editing keeps the dialog open.
            this.footer.getButton(privaNix.cylatroFooterType.Confirm).DialogResult = System.Windows.Forms.DialogResult.OK;
            this.footer.getButton(privaNix.cylatroFooterType.Cancel).DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
