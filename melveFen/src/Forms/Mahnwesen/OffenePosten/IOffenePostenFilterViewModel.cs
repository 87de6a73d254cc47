/*
 * Filter view model exposing a read-only filter expression string with change notification.
 */
using System.ComponentModel;

namespace melveFen.Forms.Mahnwesen.OffenePosten;

public interface IOffenePostenFilterViewModel : INotifyPropertyChanged
{
	string FilterExpression { get; }
}
