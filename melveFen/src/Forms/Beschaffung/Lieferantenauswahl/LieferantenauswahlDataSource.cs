using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CYLATRO.Database;
using prireTec.Collections;

namespace melveFen.Forms.Beschaffung.Lieferantenauswahl
{
    /// <summary>
    /// Stellt eine Datenquelle für das <see cref="LieferantenauswahlForm" /> bereit.
    /// </summary>
    /// <seealso cref="prireTec.Collections.ICanSaveToDatabase" />
    public sealed class LieferantenauswahlDataSource : INotifyPropertyChanged, ICanSaveToDatabase
    {
        #region Private Fields

        private IList<LieferantenAuswahlLieferant> _lieferantenCollection;
        private LieferantenAuswahlLieferant _selectedLieferant;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LieferantenauswahlDataSource" /> class.
        /// </summary>
        /// <param name="query">The query.</param>
        public LieferantenauswahlDataSource(IList<LieferantenAuswahlLieferant> query)
        {
            LieferantenCollection = query;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gibt die Liste der Lieferanten zur Auswahl zurück oder legt diese fest.
        /// </summary>
        /// <value>The Liste der zuordenbaren Lieferanten.</value>
        public IList<LieferantenAuswahlLieferant> LieferantenCollection
        {
            get => _lieferantenCollection;
            set
            {
                // Assigning the same instance again raises no PropertyChanged, so listeners do not
                // rebind the same list.
                if (Equals(_lieferantenCollection, value))
                {
                    return;
                }

                _lieferantenCollection = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gibt den derzeit ausgewählten Lieferanten zurück oder legt diesen fest.
        /// </summary>
        /// <value>Der derzeit ausgewählte Lieferant.</value>
        public LieferantenAuswahlLieferant SelectedLieferant
        {
            get => _selectedLieferant;
            set
            {
                // Reselecting the same supplier raises no event. After the dialog closes, the
                // controller reads this value; it is null when nothing was selected.
                if (Equals(_selectedLieferant, value))
                {
                    return;
                }

                _selectedLieferant = value;
                OnPropertyChanged();
            }
        }

        #endregion
        
        #region Implementation of ICanSaveToDatabase

        /// <summary>
        /// Left empty because the dialog only picks a supplier and writes nothing back to the
        /// database.
        /// </summary>
        public void SyncToDatabase()
        {
        }

        #endregion

        #region OnPropertyChanged/OnPropertyChanging

        /// <summary>
        /// Tritt auf wenn an einer Eigenschaft Wert geändert wird.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wird ausgelöst wenn der Wert einer Eigenschaft geändert wurde.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name, so the setters pass no
            // argument.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
