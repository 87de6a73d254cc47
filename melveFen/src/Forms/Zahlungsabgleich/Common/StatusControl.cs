/*
 * Mirrors a StatusViewModel into the base status control. The DataSource setter moves the
 * PropertyChanged subscription from the old model to the new one and refreshes at once; each later
 * property change refreshes again, passing the model's severity and message to SetStatus.
 */
using System.ComponentModel;

namespace melveFen.Forms.Zahlungsabgleich.Common;

/// <summary>
/// Zeigt den Hinweis seiner Datenquelle mit dessen Schweregrad und folgt ihren Änderungen; ohne Datenquelle bleibt er
/// verborgen.
/// </summary>
[ToolboxItem(false)]
public class StatusControl : privaNix.StatusControl
{
    private StatusViewModel _dataSource;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public StatusViewModel DataSource
    {
        get => _dataSource;
        set
        {
            // Unsubscribing the replaced model first stops it from still driving this control.
            if (_dataSource != null)
            {
                _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
            }

            _dataSource = value;

            if (_dataSource != null)
            {
                _dataSource.PropertyChanged += DataSourceOnPropertyChanged;
            }

            RefreshStatus();
        }
    }

    private void DataSourceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        RefreshStatus();
    }

    private void RefreshStatus()
    {
        if (_dataSource is null)
        {
            // With no model, only the severity is reset to Ok.
            Severity = privaNix.StatusSeverity.Ok;
            return;
        }

        SetStatus(_dataSource.Severity, _dataSource.Message);
    }
}
