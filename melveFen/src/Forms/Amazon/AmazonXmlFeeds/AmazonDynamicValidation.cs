using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    /// <summary>
    /// Binds one form control to one property of an Amazon feed class and checks the control's text
    /// against limits loaded from a shared validation table before passing the value on to
    /// AmazonClassSave.
    /// </summary>
    public class AmazonDynamicValdation
    {
        #region Fields

        /// <summary>
        /// These fields receive the parse results. Only decimalValue is read again, to rewrite Wert
        /// in its normalised form.
        /// </summary>
        private int intValue;
        private long longValue;
        private decimal decimalValue;
        private DateTime dateValue;

        #endregion

        #region Properties

        public string Name { get; private set; }
        public int MinLength { get; private set; }
        public int MaxLength { get; private set; }
        public int ArraySize { get; private set; }
        public int MaxOccurs { get; private set; }
        public int MinOccurs { get; private set; }
        public string Pattern { get; private set; }
        public string Type { get; private set; }
        public Control Control { get; private set; }
        public bool Valid { get; private set; }
        public PropertyInfo Info { get; private set; }
        /// <summary>
        /// Holds the control's last value as text. The event handlers set it before calling
        /// Validate, and Validate_Decimal may rewrite it.
        /// </summary>
        public string Wert { get; private set; }
        private Regex Regex { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The table lookup uses the name of Info, not the Name argument. Info must not be null.
        /// </summary>
        public AmazonDynamicValdation(string Name, Control Control, PropertyInfo Info)
        {
            this.Name = Info.Name;
            this.Control = Control;
            this.Info = Info;

            // The type key is the lowercased CLR type name, so Int32 becomes "int32" and DateTime
            // becomes "datetime". Enums of any kind share the key "enum".
            if (!this.Info.PropertyType.IsEnum)
                Type = this.Info.PropertyType.Name.ToLower();
            else
                Type = "enum";

            // The shared table is loaded only when the flag reports it as not yet filled, so later
            // instances reuse the loaded rows.
            if (!AmazonDynamicControlValidation.FilledFromDB)
                AmazonDynamicControlValidation.FillFromDB();

            #region Aus der DB

            cylatroPf_amazon_validation aas = AmazonDynamicControlValidation.GetObject(this.Name);
            if (aas != null)
            {
                MinLength = aas.minLength;
                MaxLength = aas.maxLength;
                ArraySize = aas.arraySize;
                MaxOccurs = aas.maxOccurs;
                MinOccurs = aas.minOccurs;
                Pattern = aas.cPattern;

                if (!string.IsNullOrWhiteSpace(Pattern))
                    Regex = new Regex(Pattern);
                else
                    Regex = null;

                // The database type replaces only an int ("int32") property type. This lets a
                // database type such as "smallmoney" send an int property to the decimal check.
                if (Type == "int32" && aas.cType != "int")
                    Type = aas.cType;

                Valid = true;
            }
            else
            {
                // -1 marks a limit that was never loaded. The validators treat it as no limit.
                MinLength = -1;
                MaxLength = -1;
                ArraySize = -1;
                MaxOccurs = -1;
                MinOccurs = -1;
                Pattern = "";

                Valid = false;
            }

            #endregion

            #region Event-Handler

            // Handlers are attached only when a table row exists. A control without one is never
            // validated or saved by this class. Controls of types other than these three are
            // tagged but get no handler.
            if (Valid && this.Control != null)
            {
                if (this.Control is TextBox) {
                    TextBox box = (TextBox)this.Control;
                    box.Leave += Control_Leave;
                } else if (this.Control is ComboBox) {
                    ComboBox box = (ComboBox)this.Control;
                    box.SelectedIndexChanged += Control_SelectedIndexChanged;
                } else if (this.Control is CheckBox) {
                    CheckBox box = (CheckBox)this.Control;
                    box.CheckedChanged += CheckBox_CheckedChanged;
                }
            }

            #endregion

            if (!Valid)
                Debug.WriteLine(string.Format("AmazonDynamic: {0} nicht registriert.", Name));

            // The instance is stored in Tag even when Valid is false, so code that reads Tag can
            // still reach the PropertyInfo.
            if (this.Control != null)
                this.Control.Tag = this;
        }

        #endregion

        #region Public voids

        /// <summary>
        /// Changing Type changes which check Validate runs. For example, "smallmoney" sends the
        /// value to the decimal check.
        /// </summary>
        public void ChangeType(string Type)
        {
            this.Type = Type;
        }

        public bool Validate()
        {
            Debug.WriteLine(string.Format("Wert?: {0} {1} {2}", Control.Name, Type, Wert));

            // The keys must match the lowercased names set in the constructor or the table's
            // cType. Any other type, such as a nullable property, fails validation.
            switch (Type)
            {
                case "string":
                case "string128":
                    return Validate_String();
                case "int32":
                case "int":
                    return Validate_Int();
                case "datetime":
                    return Validate_Datetime();
                case "int64":
                    return Validate_Int64();
                case "enum":
                    return Validate_Enum();
                case "boolean":
                    return Validate_Boolean();
                case "smallmoney":
                case "decimal":
                    return Validate_Decimal();
                default:
                    return false;
            }
        }

        #endregion

        #region Private voids

        #region Validates

        private bool Validate_String()
        {
            // Empty or blank text fails even when MinLength is 0, so a string field cannot be left
            // empty.
            if (string.IsNullOrWhiteSpace(Wert))
                return false;

            if (MinLength >= 0 && Wert.Length < MinLength)
                return false;

            // A MaxLength of 0 or less sets no upper limit.
            if (MaxLength > 0 && Wert.Length > MaxLength)
                return false;

            if (Regex != null && !Regex.IsMatch(Wert))
                return false;

            return true;
        }

        private bool Validate_Int()
        {
            // This check rejects text outside the int range. With culture-aware parsing,
            // "2147483648" fails here.
            if (!int.TryParse(Wert, out intValue))
                return false;

            if (Type == "uint32" && intValue < 0)
                return false;

            return true;
        }

        private bool Validate_Datetime()
        {
            if (!DateTime.TryParse(Wert, out dateValue))
                return false;
            return true;
        }

        private bool Validate_Int64()
        {
            if (!long.TryParse(Wert, out longValue))
                return false;
            return true;
        }

        private bool Validate_Enum()
        {
            if (!int.TryParse(Wert, out intValue))
                return false;
            return true;
        }

        private bool Validate_Boolean()
        {
            // The comparison ignores case, so "True" and "FALSE" are accepted. Wert must not be
            // null at this point.
            if (Wert.ToLower() == "true" || Wert.ToLower() == "false")
                return true;
            return false;
        }

        private bool Validate_Decimal()
        {
            // The text is parsed with the current culture. With a comma as decimal separator,
            // "12,50" parses as 12.50.
            if (!decimal.TryParse(Wert, out decimalValue))
                return false;

            if (Type == "uint32" && decimalValue < 0)
                return false;

            // Length limits here apply to the raw text, before it is normalised below. -1 means no
            // limit was loaded; a MaxLength of zero or less sets no upper limit.
            if (MinLength != -1 && Wert.Length < MinLength)
                return false;

            if (MaxLength > 0 && Wert.Length > MaxLength)
                return false;

            // The value is written back with a dot as separator: 12.50 becomes "12,50" under that
            // culture and then "12.50". The decimal keeps its scale, so trailing zeros remain.
            Wert = decimalValue.ToString().Replace(',', '.');

            return true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Unchecked maps to "false", so every state change is validated and pushed. A failed push
        /// throws instead of returning quietly.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Wert = ((CheckBox)Control).Checked ? "true" : "false";

            if (Validate())
                if (!AmazonClassSave.PushCheckBoxValue(sender, e))
                    throw new AmazonException("Es ist ein Fehler aufgetreten, bitte starten sie SILAPlugin neu!");
        }

        private void Control_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)Control;

            // When the selection is cleared, Wert keeps its previous value and nothing is pushed.
            if (box.SelectedItem != null)
            {
                Wert = box.SelectedItem.ToString();

                if (Validate())
                    if (!AmazonClassSave.PushComboBoxValue(sender, e))
                        throw new AmazonException("Es ist ein Fehler aufgetreten, bitte starten sie SILAPlugin neu!");
            }
        }

        /// <summary>
        /// The text is validated only when focus leaves the box, not on each keystroke. A valid
        /// value resets the colour before it is pushed.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            Wert = ((TextBox)Control).Text;
            if (Validate())
            {
                ((TextBox)Control).BackColor = Color.White;

                if (!AmazonClassSave.PushTextBoxValue(Wert, Info, (TextBox)Control))
                    throw new AmazonException("Es ist ein Fehler aufgetreten, bitte starten sie SILAPlugin neu!");
            }
            else
            {
                // Invalid text that is not empty turns the box red. An empty box stays white, so
                // an optional field left blank is not flagged.
                if (!string.IsNullOrWhiteSpace(Wert))
                    ((TextBox)Control).BackColor = Color.Red;
                else
                    ((TextBox)Control).BackColor = Color.White;
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Exception type thrown when saving a validated control value fails. It also keeps its own
    /// copies of the message and inner exception.
    /// </summary>
    public class AmazonException : Exception
    {
        #region Properties

        /// <summary>
        /// This property hides the base InnerException. Code that reads it through an Exception
        /// reference still gets the base value passed to the base constructor.
        /// </summary>
        public Exception InnerException { get; private set; }
        public new string Message { get; private set; }

        #endregion

        #region Constructor

        public AmazonException(string Message, Exception InnerException = null)
            : base(Message, InnerException)
        {
            this.Message = Message;
            this.InnerException = InnerException;
        }

        #endregion

        #region Public voids

        /// <summary>
        /// Only the message is returned, without the type name or stack trace that the base
        /// ToString would include.
        /// </summary>
        public override string ToString()
        {
            return Message;
        }

        #endregion
    }
}
