/*
 * Pairs a display text with a string value and an optional extra object for use as a list entry.
 * All three values are set once in the constructor and are only read afterwards.
 */
namespace WMS.Controls
{
    public class ComboBoxItem
    {
        #region Felder

        private string cText;

        private string cValue;

        private object oValueObject;

        #endregion

        #region Eigenschaften

        public string Text
        {
            get
            {
                return cText;
            }
        }

        public string Value
        {
            get
            {
                return cValue;
            }
        }

        public object ValueObject
        {
            get
            {
                return oValueObject;
            }
        }

        #endregion

        #region Konstruktoren

        public ComboBoxItem(string Text, string Value, object oObject = null)
        {
            cText = Text;
            cValue = Value;
            oValueObject = oObject;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Returns the text when it is neither null nor empty. Otherwise it returns the fixed
        /// fallback "invalid item", so the entry is never shown blank.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(cText))
            {
                return cText;
            }
            return "invalid item";
        }

        #endregion
    }
}
