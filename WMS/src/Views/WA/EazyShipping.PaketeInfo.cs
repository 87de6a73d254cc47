/*
 * Extends the EazyShipping partial class with PaketeInfo, a nested type grouping one package's
 * values (cName, cCounter, cGewicht, cVersandart plus the oVersandart and oVersand objects), and
 * declares its PropertyChanged event.
 */
using System.ComponentModel;
using System.Windows.Controls;
using prireTec.classes.solsaTec;
using lormeDor;
using System.Windows;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using prireTec;

namespace WMS.Views.WA
{
    public partial class EazyShipping : INotifyPropertyChanged
    {

        /// <summary>
        /// Plain auto-properties with no change notification, so a bound view is not updated when
        /// these values are changed later.
        /// </summary>
        public class PaketeInfo
        {
            public string cName { get; set; }

            public int cCounter { get; set; }

            public string cGewicht { get; set; }

            public string cVersandart { get; set; }

            /// <summary>
            /// Nothing here keeps this object in step with the cVersandart text.
            /// </summary>
            public cylatroVersandart oVersandart { get; set; }

            public cylatroVersand oVersand { get; set; }
        }



        #region PropertyChanged-Member

        /// <summary>
        /// The new modifier hides an inherited PropertyChanged, so handlers attached through the
        /// base type are not called when this event is raised.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        #endregion //PropertyChanged-Member

        //
        // ==========================     Init functions     ==========================
        //

        #region Init functions

        #endregion Init Functions

        //
        // ============================      Events     ===============================
        //

        #region Events

        #region Combobox Events
        #endregion

        #region Listview Events

        #endregion

        #region Tab Events

        #endregion

        #region Manufacturer Events

        private void doDotManufacturer()
        {
        }

#endregion //Manufacturer Events

        #endregion //Events 	   
    }//class

}//namespace
