/*
 * Holds the editable state of a billing settings form: number prefix, suffix and complete number,
 * a description, two info texts, an initial date, and two option lists with their current
 * selections. Every setter compares the new value with the stored one and returns early when they
 * match, so PropertyChanged is raised only on a real change; otherwise it stores the value and
 * calls OnPropertyChanged, whose CallerMemberName parameter fills in the setter's own property
 * name. No property here is derived from another, so setting Prefix or Suffix does not recompute
 * NummerComplete; whoever fills this model must set each value itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    public class AbrechnungViewModel : IAbrechnungViewModel
    {
        #region private fields

        /// <summary>
        /// Each backing field is read and written only through its matching property, so writing a
        /// field directly would bypass the change notification that bindings rely on.
        /// </summary>
        private IList<AbrechnungsZeitraumModel> _abrechnungsZeitraumList;
        private string _beschreibung;
        private string _bestandserfassungInfo;
        private IList<BestandserfassungModel> _bestandserfassungList;
        private string _prefix;
        private string _prefixSuffixInfo;
        private AbrechnungsZeitraumModel _selectedAbrechnungsZeitraumModel;
        private BestandserfassungModel _selectedBestandserfassungModel;
        private string _suffix;
        private string _nummerComplete;

        #endregion

        public string Prefix
        {
            get => _prefix;
            set
            {
                // Strings are compared by value with ==, so assigning an equal string from another
                // instance raises nothing, while null and an empty string count as different and
                // do notify.
                if (value == _prefix)
                {
                    return;
                }

                _prefix = value;
                OnPropertyChanged();
            }
        }

        public string Suffix
        {
            get => _suffix;
            set
            {
                if (value == _suffix)
                {
                    return;
                }

                _suffix = value;
                OnPropertyChanged();
            }
        }

        public string NummerComplete
        {
            get => _nummerComplete;
            set
            {
                if (value == _nummerComplete)
                {
                    return;
                }

                _nummerComplete = value;
                OnPropertyChanged();
            }
        }

        public string Beschreibung
        {
            get => _beschreibung;
            set
            {
                if (value == _beschreibung)
                {
                    return;
                }

                _beschreibung = value;
                OnPropertyChanged();
            }
        }

        public string BestandserfassungInfo
        {
            get => _bestandserfassungInfo;
            set
            {
                if (value == _bestandserfassungInfo)
                {
                    return;
                }

                _bestandserfassungInfo = value;
                OnPropertyChanged();
            }
        }

        public AbrechnungsZeitraumModel SelectedAbrechnungsZeitraumModel
        {
            get => _selectedAbrechnungsZeitraumModel;
            set
            {
                // Static Equals first checks reference identity and null, then defers to the
                // model's own Equals, so selecting the same instance again raises no event.
                if (Equals(value, _selectedAbrechnungsZeitraumModel))
                {
                    return;
                }

                _selectedAbrechnungsZeitraumModel = value;
                OnPropertyChanged();
            }
        }

        public BestandserfassungModel SelectedBestandserfassungModel
        {
            get => _selectedBestandserfassungModel;
            set
            {
                if (Equals(value, _selectedBestandserfassungModel))
                {
                    return;
                }

                _selectedBestandserfassungModel = value;
                OnPropertyChanged();
            }
        }

        public IList<AbrechnungsZeitraumModel> AbrechnungsZeitraumList
        {
            get => _abrechnungsZeitraumList;
            set
            {
                // Unless the list type overrides Equals, this compares list instances, not
                // contents: a new list with the same items still notifies, while adding to the
                // current list raises nothing here.
                if (Equals(value, _abrechnungsZeitraumList))
                {
                    return;
                }

                _abrechnungsZeitraumList = value;
                OnPropertyChanged();
            }
        }

        public IList<BestandserfassungModel> BestandserfassungList
        {
            get => _bestandserfassungList;
            set
            {
                if (Equals(value, _bestandserfassungList))
                {
                    return;
                }

                _bestandserfassungList = value;
                OnPropertyChanged();
            }
        }

        private System.DateTime _initialDatum;

        public System.DateTime InitialDatum
        {
            get => _initialDatum;
            set
            {
                // Both DateTime values are boxed and compared by ticks only, so two dates that
                // differ only in Kind count as equal and raise no event.
                if (Equals(value, _initialDatum))
                {
                    return;
                }

                _initialDatum = value;
                OnPropertyChanged();
            }
        }

        public string PrefixSuffixInfo
        {
            get => _prefixSuffixInfo;
            set
            {
                if (value == _prefixSuffixInfo)
                {
                    return;
                }

                _prefixSuffixInfo = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised with this instance as sender and the changed property's name as argument.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The attribute lets JetBrains analysis treat this as a change-notification method; the
        /// null-conditional invoke does nothing when there are no subscribers, and overriding
        /// classes can observe every property change here.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
