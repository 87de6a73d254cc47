/*
 * Holds the shop id currently selected in the dialog and reports changes through PropertyChanged,
 * which the detail data source turns into DataChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.OnlineshopAbgleich;

public class OnlineshopAbgleichFilter : INotifyPropertyChanged
{
    private int _shopUser;
    /// <summary>
    /// id of the current selected user
    /// </summary>
    public int ShopUser
    {
        get => _shopUser;
        set
        {
            // No equality check, so assigning the same id still notifies and refreshes the detail
            // list.
            _shopUser = value;
            OnPropertyChanged();
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
