using System;
using prireTec.classes.solsaTec;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using System.Data.SqlClient;
using prireTec;

namespace talteNor.cylatroListViewEx.Filter
{
    /// <summary>
    /// Summary description for Keyevent.
    /// </summary>
    public class cylatroKeyEvent : EventArgs
    {
        private Keys myKeys;
        private Keys myKeyData;
        private Keys myModifiers;

        private bool bAlt;
        private bool bControl;
        private int nKeyValue;
        private bool bShift;
        private bool bSuppressKeyPress;
        /// <summary>
        /// Gets the code of the key that was pressed.
        /// </summary>
        /// <value>A <see cref="System.Windows.Forms.Keys" />  that 
        /// represents the keycode of the key that was pressed.</value>
        public Keys KeyCode
        {
            get { return myKeys; }
        }
        /// <summary>
        /// Gets the key data for a KeyDown or KeyUp event.
        /// </summary>
        /// <value>A <see cref="System.Windows.Forms.Keys" />  
        /// that represents the key data for a 
        /// KeyDown or KeyUp event.</value>
        public Keys KeyData
        {
            get { return myKeyData; }

        }
        /// <summary>
        /// Gets the key modifiers.
        /// </summary>
        /// <value>A <see cref="System.Windows.Forms.Keys" />  
        /// that represents any modifier keys that
        /// were in effect when the event was generated.</value>
        public Keys Modifiers
        {
            get { return myModifiers; }
        }
        /// <summary>
        /// mostly Alt key pressed.
        /// </summary>
        public bool ALT
        {
            get { return bAlt; }
        }
        /// <summary>
        /// Gets a value indicating whether the CTRL key 
        /// was pressed.
        /// </summary>
        /// <value><c>true</c> if pressed, <c>false</c> if not pressed.</value>
        public bool Control
        {
            get { return bControl; }
        }
        /// <summary>
        /// Gets the key value of the keyboard key that was pressed.
        /// </summary>
        /// <value>The key value.</value>
        /// <returns>The integer key value of the data property.</returns>
        public int KeyValue
        {
            get { return nKeyValue; }
        }
        /// <summary>
        /// Gets a value indicating whether the SHIFT key was pressed.
        /// </summary>
        /// <value><c>true</c> if pressed, <c>false</c> if not pressed.</value>
        public bool Shift
        {
            get { return bShift; }
        }

        /// <summary>
        /// Gets a value indicating whether the keypress event was handled.
        /// </summary>
        /// <value>
        /// <c>true</c> to bypass the control's default handling; otherwise, <c>false</c> to also pass the event along to the default control handler.</value>
        /// <returns>true in the handler to indicate that the keypress is already handled 
        /// and control should not do additional processing; othewise false.
        /// </returns>
        public bool SuppressKeyPress
        {
            get { return bSuppressKeyPress; }
        }

        public cylatroKeyEvent()
        {

        }
        /// <summary>
        /// Sets the values.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        public void setValues(KeyEventArgs e)
        {
            myKeys = e.KeyCode;
            bAlt = e.Alt;
            bControl = e.Control;
            myKeyData = e.KeyData;
            nKeyValue = e.KeyValue;
            myModifiers = e.Modifiers;
            bShift = e.Shift;
            bSuppressKeyPress = e.SuppressKeyPress;
        }
    }
    public class cylatroKeyDownPressed : cylatroKeyEvent
    {

        private bool bCancelSearch;

        /// <summary>
        /// Gets or sets a value indicating whether [cancel search].
        /// </summary>
        /// <value><c>true</c> if [cancel search]; otherwise, <c>false</c>.</value>
        public bool CancelSearch
        {
            get { return bCancelSearch; }
            set { bCancelSearch = value; }
        }

        public cylatroKeyDownPressed(KeyEventArgs e)
        {
            setValues(e);
        }

    }
    public class cylatroKeyUpPressed : cylatroKeyEvent
    {
        public cylatroKeyUpPressed(KeyEventArgs e)
        {
            setValues(e);
        }
    }
}
