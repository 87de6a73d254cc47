using System.ComponentModel;

namespace melveFen.Forms.SCX
{
    /// <summary>
    /// A row of the SCX sync's step list: the account (shop) it belongs to and whether it has counts to show. In no file
    /// of the first commit: the members its data source reads (its other callers, the SCX sync's controller and step list,
    /// are out with the SCX sync core).
    /// </summary>
    public class ScxAbgleichDetailViewModel
    {
        private bool _valid;

        public ScxAbgleichDetailViewModel(int shopId)
        {
            ShopId = shopId;
        }

        public int ShopId { get; }

        /// <summary>Whether the row has counts to show; a change is told through <see cref="ValidPropertyChanged"/>.</summary>
        public bool IsValid
        {
            get => _valid;
            set
            {
                if (_valid == value)
                {
                    return;
                }

                _valid = value;
                ValidPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsValid)));
            }
        }

        public event PropertyChangedEventHandler ValidPropertyChanged;
    }
}
