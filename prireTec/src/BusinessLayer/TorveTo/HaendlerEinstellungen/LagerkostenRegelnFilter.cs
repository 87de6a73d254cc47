using System.Collections.ObjectModel;

namespace prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen
{
    /// <summary>
    /// The filter of a merchant's storage cost settings: the merchant (its supplier key) and the warehouse they are shown
    /// for, and in the cost overview part of the bin's name and its type (0: all).
    /// </summary>
    public class LagerkostenRegelnFilter : FilterBase
    {
        private int _selectedLieferant;
        private int _selectedLager;
        private string _platz;
        private int _platztyp;

        public int SelectedLieferant
        {
            get => _selectedLieferant;
            set => SetField(ref _selectedLieferant, value);
        }

        public int SelectedLager
        {
            get => _selectedLager;
            set => SetField(ref _selectedLager, value);
        }

        public string Platz
        {
            get => _platz;
            set => SetField(ref _platz, value);
        }

        /// <summary>The chosen bin type's key; 0 for all.</summary>
        public int Platztyp
        {
            get => _platztyp;
            set => SetField(ref _platztyp, value);
        }

        /// <summary>The bin types' box: all, then each bin type (its key and name).</summary>
        public ObservableCollection<FilterValue<int>> AllePlatztyps { get; } = new ObservableCollection<FilterValue<int>>();

        /// <summary>The box's chosen entry: sets <see cref="Platztyp"/>.</summary>
        public object PlatztypForBinding
        {
            get
            {
                foreach (var platztyp in AllePlatztyps)
                {
                    if (platztyp.Value == _platztyp)
                    {
                        return platztyp;
                    }
                }

                return null;
            }
            set
            {
                if (value is FilterValue<int> platztyp)
                {
                    Platztyp = platztyp.Value;
                }
            }
        }
    }
}
