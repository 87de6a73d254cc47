/*
 * Holds a database connection given at construction, five plain refresh flags that raise no
 * notifications, and one flag that raises PropertyChanged only when its value actually changes.
 */
using prireTec;
using prireTec.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;

namespace melveFen.ControllerClasses.Abgleich
{
    [HasSettings("PlattformAbgleich")]
    public class PlattformAbgleichDataSource : ICanSaveToDatabase, INotifyPropertyChanged
    {
        #region Properties

        public IDatabaseConnection Connection { get; }

        /// <summary>
        /// These flags are auto-properties, so setting them notifies no listener; only
        /// SchließenNachAbgleich raises PropertyChanged.
        /// </summary>
        public bool RefreshScx { get; set; }
        public bool RefreshEbay { get; set; }
        public bool RefreshAmazon { get; set; }
        public bool RefreshConnector { get; set; }
        public bool RefreshShop { get; set; }


        private bool _schließenNachAbgleich;
        [IsSetting("SchließenNachAbgleich")]
        public bool SchließenNachAbgleich
        {
            get => _schließenNachAbgleich;
            set {
                // Returning early on an equal value keeps listeners from getting events when
                // nothing changed: setting true twice in a row raises one event.
                if( _schließenNachAbgleich == value ) { return; }
                _schließenNachAbgleich = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The constructor stores the given connection as is, without checking it, and Connection
        /// cannot be reassigned afterwards.
        /// </summary>
        public PlattformAbgleichDataSource(IDatabaseConnection connection)
        {
            Connection = connection;
        }
        #endregion

        #region Interfaces
        public void SyncToDatabase()
        {
            
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so the setter
        /// above passes "SchließenNachAbgleich" without naming it.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising the event when there are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
