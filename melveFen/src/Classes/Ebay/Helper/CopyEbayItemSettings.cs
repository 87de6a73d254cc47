/*
 * Holds the options for copying an eBay item as bindable properties, each setter handing the new
 * value and the property's name to the inherited Set helper. The class is declared as
 * ICanSaveToDatabase, so it can be passed wherever that interface is expected.
 */
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Classes.Ebay.Helper
{
    public class CopyEbayItemSettings : NotificationObject, ICanSaveToDatabase
    {
        #region Fields (6) 

        /// <summary>
        /// DoNotAsk and ProcessProduktkennzeichnungspflicht start as true, the other flags start as
        /// false.
        /// </summary>
        private bool _doNotAsk = true;
        private bool _copyAutoUpload;
        private bool _activateAutoUpload;
        private bool _processProduktkennzeichnungspflicht = true;
        private bool _abortedByUser;
        /// <summary>
        /// Starts at the enum's default value (zero) until a caller sets it.
        /// </summary>
        private CopyEbaySpecificsMode _copyEbaySpecificsMode;

        #endregion Fields 

        #region Properties (6) 

        public bool DoNotAsk
        {
            get { return _doNotAsk; }
            // The name string passed to Set must match the property name exactly, so renaming a
            // property means updating its literal too.
            set { Set(ref _doNotAsk, value, "DoNotAsk"); }
        }

        public bool CopyAutoUpload
        {
            get { return _copyAutoUpload; }
            set { Set(ref _copyAutoUpload, value, "CopyAutoUpload"); }
        }

        public bool ActivateAutoUpload
        {
            get { return _activateAutoUpload; }
            set { Set(ref _activateAutoUpload, value, "ActivateAutoUpload"); }
        }

        public CopyEbaySpecificsMode CopyEbaySpecificsMode
        {
            get { return _copyEbaySpecificsMode; }
            set { Set(ref _copyEbaySpecificsMode, value, "CopyEbaySpecificsMode"); }
        }

        public bool ProcessProduktkennzeichnungspflicht
        {
            get { return _processProduktkennzeichnungspflicht; }
            set { Set(ref _processProduktkennzeichnungspflicht, value, "ProcessProduktkennzeichnungspflicht"); }
        }

        public bool AbortedByUser
        {
            get { return _abortedByUser; }
            set { Set(ref _abortedByUser, value, "AbortedByUser"); }
        }

        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public void SyncToDatabase()
        {

        }

        #endregion Methods 
    }
}
