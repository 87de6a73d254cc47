/*
 * Shows the credit notes linked to one Amazon return position and records the one the user picks.
 * The data source queries them by joining the mapping table to the credit note table for the given
 * return position key. Assigning it to DataSource binds that list to a typed wrapper around the
 * designer's list view. Every selection change copies the wrapper's selected item into
 * SelectedGutschrift, where callers read the current pick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Binder;
using privaNix.Dialog;
using Microsoft.Data.SqlClient;
using prireTec;
using prireTec.classes.Models.Amazon.Retouren;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;

namespace melveFen.Forms.Amazon.AmazonGutschriften;

public partial class AmazonGutschriftSelector : BaseForm, IForm<AmazonGutschriftSelector, AmazonGutschriftSelectorDataSource>, IUserControl<AmazonGutschriftSelector, AmazonGutschriftSelectorDataSource>
{
    public AmazonGutschriftSelector()
    {
        InitializeComponent();
        // Replaces whatever buttons the footer holds with apply and cancel before the footer is
        // attached to this form.
        InitializeFooterButtons();
        cylatroDialogFooter1.AssignToForm(this);

        // Created before the SelectionChanged handler is hooked up and before DataSource can be
        // set, since both of them use this wrapper.
        _tlvRetourenGutschriften = new TypedDataListView<RetourGutschrift>(lvRetourenGutschriften);

        lvRetourenGutschriften.SelectionChanged += LvRetourenGutschriftenOnSelectionChanged;
    }
    
    private void LvRetourenGutschriftenOnSelectionChanged(object sender, EventArgs e)
    {
        // MultiSelect is enabled in the designer, but only the single item the wrapper reports is
        // kept.
        SelectedGutschrift = _tlvRetourenGutschriften.SelectedItem;
    }
    
    private AmazonGutschriftSelectorDataSource _dataSource;
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AmazonGutschriftSelectorDataSource DataSource
    {
        get
        {
            return _dataSource;
        }
        set
        {
            // The value must not be null, because its Gutschriften list is read two lines below.
            this.SetDataSource(value);
            _dataSource = value;

            _tlvRetourenGutschriften.DataSource = value.Gutschriften;
        }
    }
    
    public RetourGutschrift SelectedGutschrift { get; private set; }
    
    private readonly TypedDataListView<RetourGutschrift> _tlvRetourenGutschriften;
    
    #region Methods
    private void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.ButtonApply });
        cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem { Type = privaNix.cylatroFooterType.ButtonCancel });
    }
    #endregion
}

public class AmazonGutschriftSelectorDataSource : CYLATRO.Domain.Base.NotificationObject
{
    public AmazonGutschriftSelectorDataSource(int kAmazonRetourPos, SqlConnection sqlConnection)
    {
        // The inner join leaves out mappings with no matching tgutschrift row, and the key is
        // passed as a SQL parameter.
        Gutschriften = sqlConnection.Query<RetourGutschrift>(
            "SELECT " +
            "	tRetourPosGutschriftMapping.kGutschrift, " +
            "	tgutschrift.cGutschriftNr, " +
            "	tgutschrift.fPreis, " +
            "	tgutschrift.dErstellt " +
            "FROM Amazon.tRetourPosGutschriftMapping " +
            "JOIN dbo.tgutschrift ON tgutschrift.kGutschrift = tRetourPosGutschriftMapping.kGutschrift " +
            "WHERE tRetourPosGutschriftMapping.kAmazonRetourPos = @kAmazonRetourPos",
            new SqlParameter("@kAmazonRetourPos", kAmazonRetourPos)
        );
    }
    
    public IList<RetourGutschrift> Gutschriften { get; set; }
}
