/*
 * Edits a POS log filter through a search box for the message text and drop-downs for account and
 * severity. The binder ties each control to a filter property through the private properties at
 * the end of the class. The refresh button asks the attached filter to refresh, and the delete
 * button resets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using talteNor.Binding;
using melveFen.Classes.Rechteverwaltung;
using prireTec.BusinessLayer.Logging.Sync;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Logging.Controls.Pos;

[ToolboxItem(false)]
internal partial class PosLogeintragFilterControl : cylatroUserControl
{
    private readonly ObjectBinder<PosLogeintragFilterControl, PosLogeintragFilter> _binder;

    public PosLogeintragFilterControl()
    {
        InitializeComponent();

        // The severity list must be filled before any filter is bound, because the Schweregrad
        // setter casts this list to IList<EnumValue>.
        cmbSchweregrad.DataSource = EnumReader.GetValues<LogeintragSchweregrad>();

        _binder = new ObjectBinder<PosLogeintragFilterControl, PosLogeintragFilter>(this, errorProvider1);
        InitializeBindings();
    }

    #region Private methods

    protected bool CheckRecht(BenutzerRecht recht) => DesignMode || Rechte.Instance.CheckRecht(recht);

    private void CheckRechte()
    {
        
    }
    
    private void InitializeBindings()
    {
        _binder.Bind(filter => filter.Nachricht, control => control.Nachricht, stbText);
        _binder.Bind(filter => filter.Konto, control => control.Konto, cmbKonten);
        _binder.Bind(filter => filter.Schweregrad, control => control.Schweregrad, cmbSchweregrad);

        btnRefresh.Click += (sender, args) => DataSource?.Refresh();
    }

    #endregion

    #region Events

    private void btnDeleteFilters_Click(object sender, EventArgs e)
    {
        // Reset is skipped while no filter is attached, like the refresh button.
        DataSource?.Reset();
        CheckRechte();
    }
    
    #endregion

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public PosLogeintragFilter? DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Accounts come only from the first non-null filter attached, and later filters keep
            // that list.
            if (cmbKonten.DataSource is null)
                cmbKonten.DataSource = value?.AlleKonten;
                
            _binder.DataSource = value;
            if (value is not null)
                CheckRechte();
        }
    }

    private string Nachricht
    {
        get => stbText.Text;
        set => stbText.Text = value;
    }

    private FilterKonto Konto
    {
        // With nothing selected, the filter receives FilterKonto.None instead of null.
        get => (FilterKonto?) cmbKonten.SelectedItem ?? FilterKonto.None;
        set => cmbKonten.SelectedItem = value;
    }
    
    private LogeintragSchweregrad Schweregrad
    {
        // An empty selection reads as Warning.
        get => cmbSchweregrad.SelectedItem is EnumValue item ? (LogeintragSchweregrad) item.Value : LogeintragSchweregrad.Warning;
        // Selects the entry whose integer value equals the enum value. If none matches, it selects
        // the first entry, or nothing when the list is empty.
        set => cmbSchweregrad.SelectedItem = ((IList<EnumValue>) cmbSchweregrad.DataSource).FirstOrDefault(item => item.Value == (int) value)
                                             ?? ((IList<EnumValue>) cmbSchweregrad.DataSource).FirstOrDefault();
    }

    #endregion
}
