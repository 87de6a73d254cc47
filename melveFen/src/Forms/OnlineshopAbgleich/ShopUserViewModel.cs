using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.OnlineshopAbgleich;

/// <summary>
/// The view model for a shop in the shop sync dialog's list: its name and the state of its sync.
/// </summary>
public class ShopUserViewModel(string name, int id) : INotifyPropertyChanged
{
    private OnlineshopAbgleichStatus _abgleichStatus;

    [Display(ResourceType = typeof(OnlineshopAbgleichResources), Name = nameof(OnlineshopAbgleichResources.ListViewColumn_DisplayAttribute_Details_Name))]
    [ListViewColumn(nameof(Name), FillsFreeSpace = true)]
    public string Name { get; } = name;

    public int Id { get; } = id;

    [ListViewColumn("Status", IsEditable = false, FillsFreeSpace = true)]
    public OnlineshopAbgleichStatus AbgleichStatus
    {
        get => _abgleichStatus;
        set
        {
            _abgleichStatus = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AbgleichStatus)));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
