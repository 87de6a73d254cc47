/*
 * Edits an ScxLogeintragFilter: an ObjectBinder links the search box, the shop list and the
 * severity list to the filter's Nachricht, Konto and Schweregrad through the private properties of
 * the same names. The severity entries are filled in the constructor, and the shop entries come
 * from the first non-null filter assigned. The refresh button calls the filter's Refresh and the
 * clear button calls its Reset; with no filter assigned, both buttons do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using privaNix;
using prireTec.BusinessLayer.Logging.Sync;
using talteNor.Binding;

namespace melveFen.Forms.Logging.Controls.Scx;

/// <summary>
/// The criteria of the SCX entries, as the other sessions' entry filters: a text in the message, the shop, the least
/// severity, refresh and clear.
/// </summary>
[ToolboxItem(false)]
internal class ScxLogeintragFilterControl : cylatroUserControl
{
    private readonly ObjectBinder<ScxLogeintragFilterControl, ScxLogeintragFilter> _binder;
    private readonly ErrorProvider errorProvider1 = new();
    private readonly SearchTextBox stbText = new() { Name = "stbText", Width = 332 };
    private readonly ComboBox cmbKonten = new() { Name = "cmbKonten", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
    private readonly ComboBox cmbSchweregrad = new() { Name = "cmbSchweregrad", DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
    private readonly Button btnRefresh = new() { Name = "btnRefresh", Image = Properties.Resources.refresh, Size = new System.Drawing.Size(22, 24) };
    private readonly Button btnDeleteFilters = new() { Name = "btnDeleteFilters", Image = Properties.Resources.Abort, Size = new System.Drawing.Size(22, 24) };

    public ScxLogeintragFilterControl()
    {
        // AddRange fills the single row from left to right: search box, shops, severity, refresh,
        // clear.
        var tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 5, RowCount = 1 };
        tlpMain.Controls.AddRange(new Control[] { stbText, cmbKonten, cmbSchweregrad, btnRefresh, btnDeleteFilters });
        Controls.Add(tlpMain);
        AutoSize = true;

        // The severity list is filled before the binder exists: the Schweregrad setter searches it.
        cmbSchweregrad.DataSource = EnumReader.GetValues<LogeintragSchweregrad>();
        _binder = new ObjectBinder<ScxLogeintragFilterControl, ScxLogeintragFilter>(this, errorProvider1);
        _binder.Bind(filter => filter.Nachricht, control => control.Nachricht, stbText);
        _binder.Bind(filter => filter.Konto, control => control.Konto, cmbKonten);
        _binder.Bind(filter => filter.Schweregrad, control => control.Schweregrad, cmbSchweregrad);

        btnRefresh.Click += (_, _) => DataSource?.Refresh();
        btnDeleteFilters.Click += (_, _) => DataSource?.Reset();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ScxLogeintragFilter? DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The shop list comes from the first filter; the binding then finds the filter's shop in it.
            if (cmbKonten.DataSource is null && value is not null)
                cmbKonten.DataSource = value.AlleKonten;

            // A null value unbinds the filter but keeps the shop list, and a later filter is shown
            // with the first filter's shops.
            _binder.DataSource = value;
        }
    }

    private string Nachricht
    {
        get => stbText.Text;
        set => stbText.Text = value;
    }

    private FilterKonto Konto
    {
        // With no selection the filter receives FilterKonto.None rather than null.
        get => (FilterKonto?)cmbKonten.SelectedItem ?? FilterKonto.None;
        // The item is matched by equality against the list taken from AlleKonten.
        set => cmbKonten.SelectedItem = value;
    }

    private LogeintragSchweregrad Schweregrad
    {
        // With no selection, or an item that is not an EnumValue, the filter receives Info.
        get => cmbSchweregrad.SelectedItem is EnumValue item ? (LogeintragSchweregrad)item.Value : LogeintragSchweregrad.Info;
        // A value with no matching entry selects the first entry, and on an empty list
        // FirstOrDefault yields null, which clears the selection.
        set => cmbSchweregrad.SelectedItem = ((IList<EnumValue>)cmbSchweregrad.DataSource).FirstOrDefault(item => item.Value == (int)value)
                                             ?? ((IList<EnumValue>)cmbSchweregrad.DataSource).FirstOrDefault();
    }
}
