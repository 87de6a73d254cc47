using System.ComponentModel;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Einstellungen.Einheiten
{
    /// <summary>
    /// The data of the unit details: the unit's name (its standard name) and its names in each language in use.
    /// </summary>
    public class EinheitenSprachenListeMitStandard : INotifyPropertyChanged
    {
        private readonly cylatroEinheit _oEinheit;

        public EinheitenSprachenListeMitStandard(cylatroEinheit oEinheit)
        {
            _oEinheit = oEinheit;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Standardname
        {
            get { return _oEinheit.cName; }
            set
            {
                if (_oEinheit.cName == value)
                {
                    return;
                }

                _oEinheit.cName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Standardname)));
            }
        }

        public BindingList<cylatroEinheitsprache> DataSource
        {
            get { return _oEinheit.Sprachen; }
        }
    }
}
