/*
 * Dialog window that shows a DoppelteTransaktionenDataSource's duplicate transactions in a typed
 * list view, with Save and Cancel footer buttons. The constructor builds the designer controls and
 * sets up the footer. Outside the designer it also wraps the list view and applies localized
 * texts. Setting DataSource binds the form and points the list at the data source's collection.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Properties;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen;

internal sealed partial class DoppelteTransaktionenForm : BaseForm, IForm<DoppelteTransaktionenForm, DoppelteTransaktionenDataSource>
{
    private readonly TypedDataListView<DoppelteTransaktionViewModel> _tdlvAccounts;

    public DoppelteTransaktionenForm()
    {
        InitializeComponent();

        cylatroDialogHeader1.IconImage = Properties.Resources.jtlicon;

        // InitializeFooterButtons must run first, because InitializeButtons looks up the Save and
        // Cancel buttons that it adds.
        InitializeFooterButtons();
        InitializeButtons();

        // In the designer the constructor stops here, leaving the list wrapper unset and the texts
        // taken from the resource file.
        if (DesignMode)
        {
            return;
        }

        _tdlvAccounts = new TypedDataListView<DoppelteTransaktionViewModel>(dlvPayments);
        dlvPayments.AutoSelectFirstItem = false;

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DoppelteTransaktionenDataSource? DataSource
    {
        get => this.GetDataSource();
        set 
        {
            this.SetDataSource(value);
            // A null data source clears the list through the null-conditional access instead of
            // binding a collection.
            _tdlvAccounts.DataSource = value?.DoppelteTransaktionen;
        }
    }

    private void InitializeButtons()
    {
        // OK from Save is what Run turns into true. Cancel makes it return false.
        cylatroDialogFooter1.getButton(cylatroFooterType.Save).DialogResult = DialogResult.OK;
        cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
    }

    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }

    public void InitializeLocalizations()
    {
        cylatroDialogHeader1.Description = ZahlungResources.DoppelteTransaktionenForm_Header_Description;
        cylatroDialogHeader1.HelpText = ZahlungResources.DoppelteTransaktionenForm_Header_HelpText;
        cylatroDialogHeader1.Text = ZahlungResources.DoppelteTransaktionenForm_Header_Text;
        Text = ZahlungResources.DoppelteTransaktionenForm_Window_Title;

        lblHinweis.Text = ZahlungResources.DoppelteTransaktionenForm_lblHinweis_Text;
        gbPayments.Text = ZahlungResources.DoppelteTransaktionenForm_GroupBox_Zugewiesene_Zahlungen;
    }
}
