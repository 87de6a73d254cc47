/*
 * Base for credential objects that notify bindings and track edits. The constructor subscribes
 * each instance to its own PropertyChanged event, so any raised change sets HasChanges to true.
 * Subclass setters call SetField, which assigns and raises the event only when
 * EqualityComparer<T>.Default sees a different value. Nothing in this class sets HasChanges back
 * to false.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Credentials;

internal abstract class CredentialBase : INotifyPropertyChanged
{
    public bool HasChanges { get; set; }

    protected CredentialBase()
    {
        PropertyChanged += CredentialOnPropertyChanged;
    }

    private void CredentialOnPropertyChanged(object? sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        HasChanges = true;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if(EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
