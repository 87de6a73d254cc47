/*
 * Holds a single footer option. Its HasSettings and IsSetting attributes name it
 * "OnlineshopAbgleichFooter" and "OnlineshopSchließenNachAbgleich", and it raises PropertyChanged
 * only when the value actually changes. SyncToDatabase is an empty implementation.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using prireTec.Collections;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.Forms.OnlineshopAbgleich;

[HasSettings("OnlineshopAbgleichFooter")]
public class OnlineshopAbgleichFooterDataSource : ICanSaveToDatabase, INotifyPropertyChanged
{
    private bool _schließenNachAbgleich;

    [IsSetting("OnlineshopSchließenNachAbgleich")]
    public bool SchließenNachAbgleich
    {
        get => _schließenNachAbgleich;
        set
        {
            // Returns early on an unchanged value, so listeners see no event for a redundant
            // assignment.
            if (_schließenNachAbgleich == value)
                return;

            _schließenNachAbgleich = value;

            OnPropertyChanged();
        }
    }

    public void SyncToDatabase()
    {
        // Nothing to sync for now.
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
