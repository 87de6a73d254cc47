/*
 * Shows the log entries of one data source as a filter bar, a list with a status line, and two
 * read-only boxes for the chosen entry's message and extended message. Assigning DataSource
 * disposes the current ListViewAsyncDataManager and clears both boxes and the filter binding. For
 * a non-null source it then binds the filter control to the source's filter and builds a new
 * manager that fills lvEinträge and lblStatus from that source. Selecting a list item copies its
 * texts into the boxes, and the manager is the one resource the control disposes itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using privaNix;

namespace melveFen.Forms.Logging.Controls.Connector;

/// <summary>
/// The entries of the chosen connector session, laid out as the DBES entries: the filter, the list, its status and the
/// chosen entry's message and extended message.
/// </summary>
[ToolboxItem(false)]
public class ConnectorLogeintragControl : cylatroUserControl
{
    private ConnectorLogeintragDataSource? _dataSource;
    /// <summary>
    /// Null until a non-null source is assigned, and replaced by every later non-null assignment.
    /// </summary>
    private ListViewAsyncDataManager<ConnectorLogeintragItem>? _einträgeManager;

    private readonly TableLayoutPanel tlpMain = new() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5 };
    private readonly ConnectorLogeintragFilterControl ctrlFilter = new() { Dock = DockStyle.Fill, AutoSize = true };
    private readonly DataListView lvEinträge = new() { Name = "lvEinträge", Dock = DockStyle.Fill, EmptyListMessage = "Keine Einträge vorhanden.", MultiSelect = true };
    private readonly Label lblStatus = new() { Dock = DockStyle.Fill, AutoSize = true, TextAlign = System.Drawing.ContentAlignment.TopRight };
    private readonly TextBox tbMessage = new() { Name = "tbMessage", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
    private readonly TextBox tbExtendedMessage = new() { Name = "tbExtendedMessage", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

    public ConnectorLogeintragControl()
    {
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpMain.RowStyles.Add(new RowStyle());
        // The auto-sized rows (filter, status, captions) take their own height first; the list
        // gets 80 and the message boxes 20 percent of the height that is left.
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 80F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tlpMain.Controls.Add(ctrlFilter, 0, 0);
        tlpMain.SetColumnSpan(ctrlFilter, 2);
        tlpMain.Controls.Add(lvEinträge, 0, 1);
        tlpMain.SetColumnSpan(lvEinträge, 2);
        tlpMain.Controls.Add(lblStatus, 0, 2);
        tlpMain.SetColumnSpan(lblStatus, 2);
        tlpMain.Controls.Add(new Label { Text = "Meldung", AutoSize = true }, 0, 3);
        tlpMain.Controls.Add(new Label { Text = "(E.M.) Erweiterte Meldung", AutoSize = true }, 1, 3);
        tlpMain.Controls.Add(tbMessage, 0, 4);
        tlpMain.Controls.Add(tbExtendedMessage, 1, 4);
        Controls.Add(tlpMain);
        Size = new System.Drawing.Size(1096, 530);

        lvEinträge.SelectionChanged += SelectedItemChanged;
    }

    /// <summary>Only a chosen entry updates the detail boxes.</summary>
    private void SelectedItemChanged(object? sender, EventArgs e)
    {
        // Any other selection, including none, leaves the boxes with their last texts.
        if (lvEinträge.SelectedItem is ConnectorLogeintragItem item)
        {
            tbMessage.Text = item.Meldung;
            tbExtendedMessage.Text = item.ExtendedMessage;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal ConnectorLogeintragDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            // There is no same-instance check, so reassigning the current source still disposes
            // and rebuilds the manager and empties the boxes.
            _dataSource = value;
            // The previous manager stops feeding the list before a new one is built.
            using (_einträgeManager)
            {
            }

            // These are cleared on every assignment, so a null source leaves the filter unbound
            // and both boxes empty.
            ctrlFilter.DataSource = null;
            tbMessage.Text = string.Empty;
            tbExtendedMessage.Text = string.Empty;
            if (value is not null)
            {
                ctrlFilter.DataSource = value.Filter;
                _einträgeManager = new ListViewAsyncDataManager<ConnectorLogeintragItem>(lvEinträge, value, lblStatus);
            }
            else
            {
                // Without a source there is no manager to clear the list, so the list is unbound
                // here directly.
                lvEinträge.DataSource = null;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The manager is disposed only on the disposing path, not from a finalizer.
        if (disposing)
            _einträgeManager?.Dispose();
        base.Dispose(disposing);
    }
}
