/*
 * Holds a display text, a string value and an arbitrary object for one combo-box entry; all three
 * are fixed at construction. ToString returns the text so list controls can display it.
 */
namespace drariLin.Core.Controls
{
    public class ComboBoxItem
    {
        private string cText;
        private string cValue;
        private object oValueObject;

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

        public ComboBoxItem(string Text, string Value, object oObject)
        {
            cText = Text;
            cValue = Value;
            oValueObject = oObject;
        }

        public override string ToString()
        {
            // A null or empty text falls back to the literal "invalid item", so the entry never
            // renders blank.
            if (!string.IsNullOrEmpty(cText))
            {
                return cText;
            }
            else
            {
                return "invalid item";
            }
        }
    }
}
