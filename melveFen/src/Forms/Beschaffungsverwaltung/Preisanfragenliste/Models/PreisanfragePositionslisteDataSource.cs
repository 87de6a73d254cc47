using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Preisanfragenliste;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models
{
    /// <summary>
    /// List-View-Datenquelle fuer die Positionsliste einer Preisanfrage (Lieferantenbestellung).
    /// Die Positionen muessen explizit ueber <see cref="PreisanfragePositionslisteDataSource.PreisanfrageKey"/>
    /// gesetzt werden, damit nur die Positionen der ausgewaehlten Preisanfrage angezeigt werden.
    /// </summary>
    public class PreisanfragePositionslisteDataSource : IListViewDataSource<PositionViewModel>
    {
        /// <summary>
        /// Zero means no request is selected; GetData then returns an empty list without querying
        /// the database.
        /// </summary>
        private int _preisanfrageKey;

        /// <summary>
        /// Aktualisiert die Daten der Datenquelle manuell.
        /// </summary>
        public void Refresh()
        {
            // This raises DataChanged even when the key is unchanged, so a reload can be forced
            // after the positions are edited.
            RaiseDataChanged();
        }

        /// <summary>
        /// Loest das Ereignis <see cref="DataChanged"/> aus.
        /// </summary>
        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Loest das Ereignis <see cref="DataChanged"/> aus mit den angegebenen Argumenten.
        /// </summary>
        /// <param name="args">Die Event-Argumente.</param>
        private void OnDataChanged(EventArgs args)
        {
            DataChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Ereignis, das ausgeloest wird, wenn sich die Daten geaendert haben.
        /// </summary>
        public event EventHandler<EventArgs>? DataChanged;

        /// <summary>
        /// Gibt die Preisanfragenposition-Daten zurueck.
        /// </summary>
        /// <returns>Eine Sammlung von <see cref="PositionViewModel"/>-Objekten.</returns>
        public IEnumerable<PositionViewModel> GetData()
        {
            // Zero and negative keys are treated as no selection, which avoids a query for a key
            // that cannot exist.
            if (PreisanfrageKey <= 0)
            {
                return Enumerable.Empty<PositionViewModel>();
            }
            
            // The result is mapped lazily, so every enumeration by the list queries the positions
            // again.
            return cylatroLieferantenbestellungposList.FindByLieferantenBestellung(_preisanfrageKey)
                .Select(pos => new PositionViewModel(pos));
        }

        /// <summary>
        /// Gibt die Anzahl der Preisanfragenposition-Datensaetze zurueck.
        /// </summary>
        public int GetCount()
        {
            // The -1 tells the list that no count is known in advance; the row count comes from
            // enumerating GetData.
            return -1;
        }

        /// <summary>
        /// Der Schluessel der Preisanfrage, deren Positionen angezeigt werden sollen.
        /// Aenderungen loesen ein <see cref="DataChanged"/>-Ereignis aus.
        /// </summary>
        public int PreisanfrageKey
        {
            get => _preisanfrageKey;
            set
            {
                // Setting the same key again does nothing, so reselecting the current request does
                // not trigger a reload; use Refresh for that.
                if (_preisanfrageKey == value)
                {
                    return;
                }
                _preisanfrageKey = value;
                // The event is raised only after the field is updated, so handlers that call
                // GetData already see the new key.
                RaiseDataChanged();
            }
        }
    }
}
