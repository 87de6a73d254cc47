/*
 * Asks the user for the extra input a bank needs during XS2A login. The input is either free text
 * or a pick from a list of choices, depending on the data source's ChooseFromMultipleMode flag.
 * InitializeBinding hides the group box that the current mode does not use. When a query heading
 * is given, it replaces the header text and shows a fixed description. In list mode, each change
 * of selection is written to SelectedQueryChoice.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;

using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Resources;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.QueryResponse;

/// <summary>
/// Dialog zur Nachfrage von Zusatzinformation im XS2A-Login-Dialog, falls die Bank ein Template unterstützt
/// </summary>
internal partial class QueryResponseForm : BaseForm, IForm<QueryResponseForm, QueryResponseDataSource>
{
    #region Constructor

    /// <inheritdoc cref="QueryResponseForm"/>
    public QueryResponseForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
        cylatroDialogFooter1.AssignToForm(this);
    }

    #endregion

    #region Properties

    #region Properties: Generic Implementation of IUserControl<QueryResponseForm, QueryResponseDataSource>

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public QueryResponseDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    #endregion

    #endregion

    #region Methods

    #region Methods: DataBinding

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();

        binder.Bind(ds => ds.Message, this.tbMessage);
        binder.Bind(ds => ds.UserResponse, this.tbResponse);
        // In list mode the list box shows each choice's DisplayString and the free-text answer
        // group is hidden. Otherwise only the answer group stays visible.
        if (DataSource.ChooseFromMultipleMode)
        {
            this.lbSelection.DataSource = DataSource.QueryChoiceModels;
            this.lbSelection.DisplayMember = nameof(QueryChoiceModel.DisplayString);
            // Setting index 0 requires at least one choice, because a ListBox throws
            // ArgumentOutOfRangeException for an index with no item behind it.
            this.lbSelection.SelectedIndex = 0;
            // The handler is attached after the initial selection, so preselecting the first item
            // does not write SelectedQueryChoice. Only later changes made by the user do.
            this.lbSelection.SelectedIndexChanged += this.lbSelection_SelectedIndexChanged;

            this.gbAnswer.Visible = false;
        }
        else
        {
            this.gbSelection.Visible = false;
        }

        // A blank or whitespace-only heading keeps the header text and the empty description from
        // the designer.
        if (!string.IsNullOrWhiteSpace(DataSource.QueryHeading))
        {
            this.cylatroDialogHeader1.Text = DataSource.QueryHeading;
            this.cylatroDialogHeader1.Description = ZahlungResources.QueryResponseForm_InitializeBinding_Ihre_Bank_erfordert_für_den_XS2A_Login_eine_zusätzliche_Eingabe_;
        }
    }

    /// <summary>
    /// Casts the selected item back to QueryChoiceModel, the type whose DisplayString the list
    /// shows. The null-forgiving operator assumes an item is selected.
    /// </summary>
    private void lbSelection_SelectedIndexChanged(object? sender, EventArgs e) => DataSource.SelectedQueryChoice = (QueryChoiceModel)this.lbSelection.SelectedItem!;

    private void InitializeFooterButtons()
    {
        this.cylatroDialogFooter1.Buttons.Clear();
        this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
        this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.ContinueArrow });
    }
    #endregion
    #endregion
}
