namespace melveFen.Forms;

/// <summary>
/// Base of the view models of the area lists: one row of a list, wrapping the business layer's record
/// <typeparamref name="TBusiness"/> whose fields the row's columns show.
/// </summary>
public abstract class ViewModelBase<TBusiness> : System.ComponentModel.INotifyPropertyChanged
{
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected ViewModelBase(TBusiness business)
    {
        Business = business;
    }

    /// <summary>The wrapped record.</summary>
    public TBusiness Business { get; }

    /// <summary>Reports that the row's property changed, so the list shows it anew.</summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}
