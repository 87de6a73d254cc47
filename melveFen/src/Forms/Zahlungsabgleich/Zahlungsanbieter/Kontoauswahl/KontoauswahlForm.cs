/*
 * Window of the account selection dialog: one list of accounts with OK and Cancel in the footer.
 * Setting DataSource binds the list to the data source's SelectableAccounts. Each selection change
 * copies the selected row into DataSource.SelectedAccount and enables OK only while a row is
 * selected. The list's edit command runs the select action, which clicks OK and so closes the
 * dialog with DialogResult.OK. Footer buttons are created before their dialog results are
 * assigned, and the list wiring is skipped in design mode.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.Kontoauswahl;

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using Binder;
using Resources;
using CYLATRO.Wawi.Contracts;

// Preview feature from analyzer https://github.com/dotnet/roslyn/issues/80960
#pragma warning disable IDE0078

internal sealed partial class KontoauswahlForm : BaseForm,
    IForm<KontoauswahlForm, KontoauswahlDataSource>,
    ILocalizable
{
    /// <summary>
    /// Typed view over dlvAccounts. It is only created outside design mode, because the constructor
    /// returns before that point in the designer.
    /// </summary>
    private readonly TypedDataListView<KontoauswahlViewModel> _tdlvAccounts = null!;
    /// <summary>
    /// Serves as the list's edit command. Running it confirms the dialog.
    /// </summary>
    private readonly ElementAction<IList<KontoauswahlViewModel>, KontoauswahlViewModel> _actionSelectAccount =
        ActionFactory.ForSingleArgumentReduced<KontoauswahlViewModel>();

    public KontoauswahlForm()
    {
        InitializeComponent();

        cylatroDialogHeader1.IconImage = Properties.Resources.jtlicon;

        // InitializeButtons looks the buttons up by type, so they must already exist when it runs.
        InitializeFooterButtons();
        InitializeButtons();

        if (DesignMode)
        {
            return;
        }

        _tdlvAccounts = new TypedDataListView<KontoauswahlViewModel>(dlvAccounts);
        // No row is preselected, so SelectedAccount stays null until the user chooses one.
        dlvAccounts.AutoSelectFirstItem = false;
        dlvAccounts.SelectionChanged += dlvAccountsOnSelectionChanged;
        dlvAccounts.EditCommand = _actionSelectAccount;

        InitializeLocalizations();

        _actionSelectAccount.Run += OnActionSelectAccountOnRun;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public KontoauswahlDataSource DataSource
    {
        get => this.GetDataSource<KontoauswahlForm, KontoauswahlDataSource>();
        set
        {
            this.SetDataSource<KontoauswahlForm, KontoauswahlDataSource>(value);

            // A null value clears the list's binding.
            _tdlvAccounts.DataSource = value?.SelectableAccounts;
        }
    }

    private void OnActionSelectAccountOnRun(object? sender, ActionRunEventArgs<KontoauswahlViewModel> args)
    {
        // Clicking OK closes the dialog with the DialogResult.OK assigned in InitializeButtons, so
        // the controller then reads the selection.
        cylatroDialogFooter1.getButton(cylatroFooterType.Ok).PerformClick();
    }

    private void dlvAccountsOnSelectionChanged(object? sender, EventArgs e)
    {
        // A deselection writes null here, and the next line then disables OK.
        DataSource.SelectedAccount = _tdlvAccounts.SelectedItem;

        cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = DataSource.SelectedAccount is not null;
    }

    #region [ Initialization ]

    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Ok
        });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem
        {
            Type = cylatroFooterType.Cancel
        });
    }

    private void InitializeButtons()
    {
        cylatroDialogFooter1.getButton(cylatroFooterType.Ok).DialogResult = DialogResult.OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
    }
    #endregion

    #region [ Localization ]

    public void InitializeLocalizations()
    {
        cylatroDialogHeader1.Description = ZahlungResources.KontoauswahlForm_Header_Description;
        cylatroDialogHeader1.HelpText = ZahlungResources.KontoauswahlForm_Header_HelpText;
        cylatroDialogHeader1.Text = ZahlungResources.KontoauswahlForm_Header_Text;
        Text = ZahlungResources.KontoauswahlForm_Window_Title;

        gbAccounts.Text = ZahlungResources.KontoauswahlForm_GroupBox_Accounts;
    }
    #endregion
}
