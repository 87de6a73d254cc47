/*
 * Dialog for editing a list of cylatroExportnutzervariable items. The list view shows each item's
 * cName. Selecting a row hands that item to ucNutzerVariablenWerte, which shows its values. The
 * add and delete actions are bound to buttons, menu items and the Delete key. The OK and Cancel
 * footer buttons close the dialog with the matching DialogResult.
 */
using System;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport
{
    internal partial class NutzerVariablenBearbeiten : talteNor.cylatroForm.cylatroForm
    {
        public NutzerVariablenBearbeiten()
        {
            ActionAddVariable = cylatroActionFactory.Add<cylatroExportnutzervariable>();
            ActionDelVariable = cylatroActionFactory.Delete<cylatroExportnutzervariable>();
            InitializeComponent();
            // This must come after InitializeComponent, which creates cylatroListViewEx1. The
            // DataSource property reads and writes through _dataSource, so it fails if used before
            // this line.
            _dataSource = new cylatroListViewExBinder<cylatroExportnutzervariable>(cylatroListViewEx1);
            _dataSource.BindAction(new cylatroAction<cylatroExportnutzervariable>[] { ActionAddVariable, ActionDelVariable });
            ActionAddVariable.Bind(new object[] { btn_VariableHinzufuegen, miVariableHinzufuegen });
            ActionDelVariable.Bind(new object[] { btn_VariableEntfernen, cmsVariableEntfernen });
            _dataSource.BindKeyDelete(ActionDelVariable);
            InitFooterButtons();
            InitHeaders();
        }

        private void InitHeaders()
        {
            // Only the cName column is shown. It is 500 wide and edited in a text box.
            cylatroListViewExHeader header = _dataSource.AvailableHeaders["cName"];
            header.Size = 500;
            header.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            _dataSource.SelectHeaders(new string[] { "cName" });
        }

        private void InitFooterButtons()
        {
            Button okButton = cylatroDialogFooter1.getButton(cylatroFooterType.OK);
            okButton.DialogResult = DialogResult.OK;
            // Assigning the form's CancelButton also lets Escape close the dialog with
            // DialogResult.Cancel.
            CancelButton = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
            CancelButton.DialogResult = DialogResult.Cancel;
        }

        private void cylatroListViewEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ucNutzerVariablenWerte.DataSource = _dataSource.SelectedItem;
        }
    }
}
