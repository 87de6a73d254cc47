/*
 * Provides list-view rows for the positions of one Eingangsrechnung. Setting a different
 * EingangsrechnungKey, or calling Refresh, raises DataChanged. GetData reads the positions for the
 * current key from the position repository.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

#endregion

namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models
{
    public class EingangsrechnungPoslisteDataSource : IListViewDataSource<EingangsrechnungPosViewModel>
    {
        /// <summary>
        /// Defaults to 0, for which GetData yields an empty sequence.
        /// </summary>
        private int _eingangsrechnungKey;
        private readonly EingangsrechnungPosRepository _positionRepository = new EingangsrechnungPosRepository();

        public int EingangsrechnungKey
        {
            get => _eingangsrechnungKey;
            set
            {
                // Re-setting the current key is a no-op and raises no DataChanged.
                if (_eingangsrechnungKey == value)
                {
                    return;
                }

                _eingangsrechnungKey = value;
                OnDataChanged();
            }
        }

        public IEnumerable<EingangsrechnungPosViewModel> GetData()
        {
            // Keys of 0 or below return an empty sequence without calling the repository. Positive
            // keys query FindByEingangsrechnung, and each result is wrapped lazily in an
            // EingangsrechnungPosViewModel when enumerated.
            return EingangsrechnungKey <= 0 ? Enumerable.Empty<EingangsrechnungPosViewModel>() : _positionRepository.FindByEingangsrechnung(EingangsrechnungKey).Select(pos => new EingangsrechnungPosViewModel(pos));
        }

        public int GetCount()
        {
            // Always -1; no count query is made.
            return -1;
        }

        public event EventHandler<EventArgs> DataChanged;

        /// <summary>
        /// Raises DataChanged even when the key is unchanged, so the next GetData call queries the
        /// repository again.
        /// </summary>
        public void Refresh() => OnDataChanged();

        [NotifyPropertyChangedInvocator]
        private void OnDataChanged([NotNull] EventArgs args)
        {
            // Does nothing if DataChanged has no subscribers.
            DataChanged?.Invoke(this, args);
        }

        private void OnDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }
    }
}
