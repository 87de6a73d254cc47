/*
 * Pairs a Windows Forms control with a SQL string and the data that travels with it: the current
 * value, a previous value, custom code, a length, a data type, a validation kind and an
 * aggregation flag. Every member only stores or returns a field. Nothing here reads the control or
 * runs the SQL, so callers must fill Value and ValueOld themselves. The full constructor chains to
 * the two-argument one, so the control and SQL are set before the remaining settings.
 */
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using mellaRel;



namespace talteNor
{
    public class cylatroDataObjectUnit
    {
        /// <summary>
        /// One reference shared by setControl, getControl and ControlName, so setting it through
        /// any of them replaces what the others return.
        /// </summary>
        private Control oControl;
        private string cSQL;
        private string cValue;
        private string cValueOld;
        private string cCustomCode;
        private int nLength;

        /// <summary>
        /// Data type and validation are assigned only by the full constructor, and this class
        /// exposes no accessor for them.
        /// </summary>
        private DataType eDataType;
        private Validation eValidation;
        private bool bSQLAggregation;

        // 'Constructors...
        // '=============================================================
        public cylatroDataObjectUnit()
        {
        }

        /// <summary>
        /// Fields not passed keep their defaults: null strings, a length of zero and aggregation
        /// off.
        /// </summary>
        public cylatroDataObjectUnit(Control oControl, string cSQL)
        {
            this.oControl = oControl;
            this.cSQL = cSQL;
        }

        /// <summary>
        /// The chained call runs first, so the control and SQL are stored before the lines below
        /// add the other settings.
        /// </summary>
        public cylatroDataObjectUnit(Control oControl, string cSQL, bool bSQLAggregation, DataType eDataType, Validation eValidation, string cCustomCode, int nLength) : this(oControl, cSQL)
        // 'define constructors for given control and underlying object and whether the sql should be aggregated with others
        {
            this.bSQLAggregation = bSQLAggregation;
            this.eDataType = eDataType;
            this.eValidation = eValidation;
            this.cCustomCode = cCustomCode;
            this.nLength = nLength;
        }

        // 'Setter and Getter methods...
        // '=============================================================
        public void setControl(Control ctrl)
        {
            oControl = ctrl;
        }
        public Control getControl()
        {
            return oControl;
        }


        // 'Properties to get and set variables...
        // '=============================================================
        public Control ControlName // 'e.g. txtCode
        {
            get
            {
                return this.oControl;
            }

            set
            {
                this.oControl = value;
            }
        }

        public string SQL // 'e.g. tcCode
        {
            get
            {
                return this.cSQL;
            }

            set
            {
                this.cSQL = value;
            }
        }
        
        public string Value // 'new value being sent to SQL
        {
            get
            {
                return this.cValue;
            }

            set
            {
                this.cValue = value;
            }
        }

        public string ValueOld // 'value that is refreshed from form and passed to SQL: new=old
        {
            get
            {
                return this.cValueOld;
            }

            set
            {
                this.cValueOld =  value;
            }
        }

        public string CustomCode // 'temporary place to allow SQL to be altered based on single task
        {
            get
            {
                return this.cCustomCode;
            }

            set
            {
                this.cCustomCode = value;
            }
        }

        public int Length // 'used to validate entry
        {
            get
            {
                return this.nLength;
            }

            set
            {
                this.nLength = value;
            }
        }

        public bool SQLAggregation
        {
            get
            {
                return bSQLAggregation;
            }

            set
            {
                bSQLAggregation = value;
            }
        }

        /// <summary>
        /// Needs a control to be set, since it reads the control's Name; the default constructor
        /// leaves it null.
        /// </summary>
        public override string ToString()
        {
            // Null strings concatenate as empty, so value "A1", control txtCode, SQL tcCode and no
            // custom code give "[A1]txtCode [tcCode]".
            return "[" + cValue + "]" + oControl.Name.ToString() + " [" + SQL + "]" + CustomCode;
        }
    }
}
