using System.ComponentModel;
using System.Drawing;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using privaNix;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <summary>
/// Control for displaying Vorlagenverwaltung Vorlagenset status
/// </summary>
internal class VorlagenverwaltungVorlagensetStatusControl : StatusControl
{
    private VorlagenverwaltungVorlagensetStatusViewModel _dataSource;

    /// <summary>
    /// Gets or sets the <see cref="VorlagenverwaltungVorlagensetStatusViewModel"/> of the control
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public VorlagenverwaltungVorlagensetStatusViewModel DataSource
    {
        private get => _dataSource;
        set
        {
            // Detach from the previous view model so its later changes no longer refresh this
            // control.
            if (_dataSource != null)
            {
                _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
            }

            _dataSource = value;

            if (_dataSource != null)
            {
                // Removing before adding keeps at most one subscription, so each change causes a
                // single refresh.
                _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
                _dataSource.PropertyChanged += DataSourceOnPropertyChanged;
            }

            // Refresh right away so the display matches the new source, including when it was set
            // to null.
            RefreshStatus();
        }
    }

    /// <summary>
    /// Refresh data of this control
    /// </summary>
    public void RefreshData()
    {
        RefreshStatus();
    }

    /// <summary>
    /// Event method which gets invoked, when property of <see cref="DataSource"/> changed
    /// </summary>
    /// <param name="sender">Data source object</param>
    /// <param name="propertyChangedEventArgs">Event arguments</param>
    private void DataSourceOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        // Any property change triggers a full refresh, whichever property name the event carries.
        RefreshStatus();
    }

    /// <summary>
    /// Refresh status of this control
    /// </summary>
    private void RefreshStatus()
    {
        // Without a view model the control falls back to Ok severity.
        if (DataSource is null)
        {
            Severity = StatusSeverity.Ok;
            return;
        }

        SetStatus( DataSource.Severity, DataSource.Message );
    }

    /// <summary>
    /// Initializes the <see cref="VorlagenverwaltungVorlagensetStatusControl"/> and sets some defaults.
    /// </summary>
    /// <remarks>This method is necessary due to compatibility with the Visual Studio Designer and should not be modified in any case.</remarks>
    private void InitializeComponent()
    {
        SuspendLayout();
        AutoScaleDimensions = new SizeF(6F, 13F);
        MinimumSize         = new Size(433, 65);
        Name                = "VorlagenverwaltungVorlagensetStatusControl";
        Size                = new Size(433, 81);
        ResumeLayout(false);
        PerformLayout();
    }
}
