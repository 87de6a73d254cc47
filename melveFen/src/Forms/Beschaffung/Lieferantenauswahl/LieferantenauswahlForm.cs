/*
 * Supplier selection dialog with a single-select list bound to the data source's
 * LieferantenCollection, and OK and Cancel in the footer. Each selection change in the list is
 * copied into DataSource.SelectedLieferant, which the controller reads once the dialog closes with
 * OK. The footer buttons are rebuilt in code, and all visible texts come from
 * LieferantenauswahlResources, overwriting the designer's values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using melveFen.Forms.Binder;
using CYLATRO.Common.Forms.ListView;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Beschaffung.Lieferantenauswahl
{
    public sealed partial class LieferantenauswahlForm : BaseForm,
        IForm<LieferantenauswahlForm, LieferantenauswahlDataSource>, ILocalizable
    {
        /// <summary>
        /// Typed wrapper over dlvLieferantenAuswahl; it receives the bound rows and returns the
        /// selected row as a LieferantenAuswahlLieferant.
        /// </summary>
        private readonly TypedDataListView<LieferantenAuswahlLieferant> _tdlvLieferanten;

        public LieferantenauswahlForm()
        {
            InitializeComponent();
            // Must run before InitializeLocalizations, which looks up the OK and Cancel buttons by
            // type to set their texts.
            InitializeFooterButtons();
            cylatroDialogFooter1.AssignToForm(this);
            // Created before any DataSource assignment, because the setter passes the collection
            // on to it.
            _tdlvLieferanten = new TypedDataListView<LieferantenAuswahlLieferant>(dlvLieferantenAuswahl);
            dlvLieferantenAuswahl.SelectionChanged += DlvLieferantenAuswahlOnSelectionChanged;
            InitializeLocalizations();
        }

        #region Implementation of IUserControl<LieferantenauswahlForm,LieferantenauswahlDataSource>

        /// <inheritdoc />
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LieferantenauswahlDataSource DataSource
        {
            get => this.GetDataSource();
            set
            {
                this.SetDataSource(value);
                // When the data source is null, the list gets null as well.
                _tdlvLieferanten.DataSource = value?.LieferantenCollection;
            }
        }

        #endregion

        #region Event-Handler

        private void DlvLieferantenAuswahlOnSelectionChanged(object sender, EventArgs e)
        {
            // Selection events that arrive while no data source is assigned are ignored.
            if (DataSource == null)
            {
                return;
            }

            // The list allows one row to be selected; its SelectedItem is passed on.
            // Because AutoSelectFirstItem is set, the first row is usually selected already when
            // the dialog opens.
            DataSource.SelectedLieferant = _tdlvLieferanten.SelectedItem;
        }

        #endregion
        
        #region Implementation of ILocalizable

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            cylatroDialogFooter1.getButton(cylatroFooterType.OK).Text = LieferantenauswahlResources.LieferantenauswahlForm_Button_OK;
            cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text = LieferantenauswahlResources.LieferantenauswahlForm_Button_Cancel;

            cylatroDialogHeader1.Description = LieferantenauswahlResources.LieferantenauswahlForm_Header_Description;
            cylatroDialogHeader1.HelpText = LieferantenauswahlResources.LieferantenauswahlForm_Header_HelpText;
            cylatroDialogHeader1.Text = LieferantenauswahlResources.LieferantenauswahlForm_Header_Und_Form_Text;

            dlvLieferantenAuswahl.EmptyListMessage = LieferantenauswahlResources.LieferantenauswahlForm_DataListView_Message_Empty;

            // Replaces the designer's form name with the resource value.
            Name = LieferantenauswahlResources.LieferantenauswahlForm_Form_Name;
            Text = LieferantenauswahlResources.LieferantenauswahlForm_Header_Und_Form_Text;
        }
        #endregion

        #region Private Methods

        private void InitializeFooterButtons()
        {
            // Removes the designer's footer buttons so that the footer holds exactly OK, then
            // Cancel.
            cylatroDialogFooter1.Buttons.Clear();
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK });
            cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        }
        #endregion

    }
}
