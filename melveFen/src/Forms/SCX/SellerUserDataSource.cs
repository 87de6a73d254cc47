/*
 * Hands a fixed list of seller view models to a list view and lets each row report status changes.
 * The data source returns the list it was built with, and Refresh only raises DataChanged so
 * listeners query it again. SellerUserViewModel keeps name and id fixed, while its status raises
 * PropertyChanged on every assignment.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.OnlineshopAbgleich;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.SCX;

/// <summary>
/// The data source for the <see cref="SellerUserViewModel"/>s.
/// </summary>
/// <param name="abgleichFilter">The <see cref="OnlineshopAbgleichFilter"/>.</param>
/// <param name="models">The <see cref="List{SellerUserViewModel}"/>.</param>
public class SellerUserDataSource(OnlineshopAbgleichFilter abgleichFilter, List<SellerUserViewModel> models)
    : IListViewDataSource<SellerUserViewModel>
{
    /// <summary>
    /// Returns the constructor's list itself rather than a copy, so changes the list's owner makes
    /// show up on the next call; Filter is not applied here.
    /// </summary>
    public IEnumerable<SellerUserViewModel> GetData()
    {
        return models;
    }

    /// <summary>
    /// Counts the same list, so it agrees with GetData at the moment of the call.
    /// </summary>
    public int GetCount()
    {
        return models.Count;
    }

    public OnlineshopAbgleichFilter Filter
    {
        get;
    } = abgleichFilter;

    /// <inheritdoc/>
    public event EventHandler<EventArgs>? DataChanged;

    /// <inheritdoc/>
    public void Refresh()
    {
        // Reloads nothing itself; handlers of DataChanged are expected to call GetData and
        // GetCount again.
        OnDataChanged(EventArgs.Empty);
    }

    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }
}

/// <summary>
/// The view model for the sellers.
/// </summary>
public class SellerUserViewModel : INotifyPropertyChanged
{
    private OnlineshopAbgleichStatus _abgleichStatus;
    
    /// <param name="name">The Name</param>
    /// <param name="id">The Id</param>
    public SellerUserViewModel(string name, int id)
    {
        Name = name;
        Id = id;
    }

    /// <summary>
    /// Header text is looked up from the resource class, so it follows the current resource
    /// culture.
    /// </summary>
    [Display(ResourceType = typeof(ScxAbgleichResources), Name = nameof(ScxAbgleichResources.ListViewColumn_DisplayAttribute_Seller_Name))]
    [ListViewColumn(nameof(Name), FillsFreeSpace = true)]
    public string Name
    {
        get;
    }

    public int Id
    {
        get;
    }

    [Display(ResourceType = typeof(ScxAbgleichResources), Name = nameof(ScxAbgleichResources.ListViewColumn_DisplayAttribute_Seller_Status))]
    [ListViewColumn("Status", IsEditable = false, FillsFreeSpace = true)]
    public OnlineshopAbgleichStatus AbgleichStatus
    {
        get => _abgleichStatus;
        // Raises PropertyChanged even when the new value equals the old one, so a bound row is
        // notified on every assignment.
        set
        {
            _abgleichStatus = value;
            OnPropertyChanged(nameof(AbgleichStatus));
        }
    }

    /// <inheritdoc />
    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
