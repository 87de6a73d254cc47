/*
 * One key/value option with change notification and a Save method that persists it.
 */
#region Using Directives

using System.ComponentModel;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

public interface ICylatroOptionViewModel : INotifyPropertyChanged
{
    string Key { get; set; }
    
    string Value { get; set; }
    
    void Save();
}
