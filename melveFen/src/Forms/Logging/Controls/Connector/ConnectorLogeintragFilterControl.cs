/*
 * Lets the user edit a connector log-entry filter whose text, account and severity fields are
 * linked through the binder to a text box and two combo boxes. The severity list is filled once in
 * the constructor, and the account list from the first non-null filter assigned to DataSource. The
 * refresh and delete buttons call Refresh and Reset on the current filter, and do nothing while
 * there is none.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Properties;
using privaNix;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec.BusinessLayer.Logging.Sync;

#nullable enable
namespace melveFen.Forms.Logging.Controls.Connector;

[ToolboxItem(false)]
internal partial class ConnectorLogeintragFilterControl : cylatroUserControl
{
    private readonly talteNor.Binding.ObjectBinder<ConnectorLogeintragFilterControl, ConnectorLogeintragFilter> _binder;

    public ConnectorLogeintragFilterControl()
    {
        InitializeComponent();

        // The Schweregrad property reads this list back as EnumValue items.
        cmbSchweregrad.DataSource = EnumReader.GetValues<LogeintragSchweregrad>();

        _binder = new(this, errorProvider1);
        InitializeBindings();
    }

    protected bool CheckRecht(BenutzerRecht recht) =>
        DesignMode || Rechte.Instance.CheckRecht(recht);

    private void InitializeBindings()
    {
        _binder.Bind(
            filter => filter.Nachricht,
            control => control.Nachricht,
            stbText
        );

        _binder.Bind(
            filter => filter.Konto,
            control => control.Konto,
            cmbKonten
        );

        _binder.Bind(
            filter => filter.Schweregrad,
            control => control.Schweregrad,
            cmbSchweregrad
        );

        btnRefresh.Click += (_, _) => DataSource?.Refresh();
    }

    private void btnDeleteFilters_Click(object sender, EventArgs e) => DataSource?.Reset();

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ConnectorLogeintragFilter? DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The account list is filled only once, so a later filter with other AlleKonten keeps
            // the first list; it is filled before the binder gets the filter so a bound Konto can
            // be selected.
            if (cmbKonten.DataSource is null && value is not null)
            {
                cmbKonten.DataSource = value.AlleKonten;
            }

            _binder.DataSource = value;
        }
    }

    private string? Nachricht
    {
        get => stbText.Text;
        set => stbText.Text = value;
    }

    private FilterKonto Konto
    {
        // With no selection this yields FilterKonto.None.
        get => (FilterKonto?) cmbKonten.SelectedItem ?? FilterKonto.None;
        set => cmbKonten.SelectedItem = value;
    }

    private LogeintragSchweregrad Schweregrad
    {
        get => cmbSchweregrad.SelectedItem is EnumValue enumValue
            ? (LogeintragSchweregrad)enumValue.Value
            : LogeintragSchweregrad.Info;

        // Selects the item whose Value equals the enum's int; an unmatched value falls back to the
        // first item, or null if the list is empty.
        set =>
            cmbSchweregrad.SelectedItem =
                ((IList<EnumValue>)cmbSchweregrad.DataSource!).FirstOrDefault(item => item.Value == (int)value)
                ?? ((IList<EnumValue>)cmbSchweregrad.DataSource!).FirstOrDefault();
    }
}
