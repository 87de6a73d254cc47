/*
 * Shows POS log entries as a filter row above a list, with a status label below. Assigning a data
 * source hands its filter to the filter control and creates an async manager from the list, the
 * source and the status label. That manager is disposed when it is replaced and when the control
 * is disposed.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using privaNix;
using prireTec.BusinessLayer.Logging.Sync;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Logging.Controls.Pos;

[ToolboxItem(false)]
public partial class PosLogeintragControl : cylatroUserControl
{
    private PosLogeintragDataSource? _dataSource;
    private ListViewAsyncDataManager<PosLogeintragItem>? _einträgeManager;

    public PosLogeintragControl()
    {
        InitializeComponent();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal PosLogeintragDataSource? DataSource
    {
        get => _dataSource;

        set
        {
            _dataSource = value;
            // Disposes the previous manager before a new one is created; a using block on a null
            // field does nothing.
            using (_einträgeManager)
            { }

            ctrlFilter.DataSource = null;
            if (value is not null)
            {
                ctrlFilter.DataSource = value.Filter;
                _einträgeManager = new ListViewAsyncDataManager<PosLogeintragItem>(lvEinträge, value, lblStatus);
            }
            else
            {
                // With no source, the list is detached and no new manager is created.
                lvEinträge.DataSource = null;
            }
        }
    }
}
