/*
 * Validates a text input as a whole number and returns a result object holding the raw input, a
 * corrected value, an error text and a pass flag. cylatroDataValidationInt takes its sign rules,
 * inclusive min/max range and excluded numbers from its constructors or properties. validate
 * applies the sign, range and exclusion checks in that order, and each check rewrites the working
 * number so later checks see the corrected value. cylatroDataValidationResult starts as a pass
 * with empty strings, and every failed check sets Result to false.
 */
using System;
using System.Linq;

namespace talteNor.cylatroForm
{
    public abstract class cylatroDataValidation
    {
        public abstract cylatroDataValidationResult validate(string cInput);
    }

    public class cylatroDataValidationInt : cylatroDataValidation
    {

        /// <summary>
        /// Min and Max default to 0, so unless the range constructor or the properties set them,
        /// validate clamps every nonzero input to 0.
        /// </summary>
        private int nMin;
        private int nMax;

        private Boolean bAllowPositive = true;
        private Boolean bAllowNegative = true;

        public Boolean AllowPositive
        {
            get { return this.bAllowPositive; }
            set { this.bAllowPositive = value; }
        }
        public Boolean AllowNegative
        {
            get { return this.bAllowNegative; }
            set { this.bAllowNegative = value; }
        }
        public int Min
        {
            get { return this.nMin; }
            set { this.nMin = value; }
        }

        public int Max
        {
            get { return this.nMax; }
            set { this.nMax = value; }
        }

        private int[] nExcludeNumbers;
        public int[] ExcludeNumbers
        {
            get { return this.nExcludeNumbers; }
            set { this.nExcludeNumbers = value; }
        }

        public cylatroDataValidationInt()
        {
        }

        /// <summary>
        /// Each DenyPositive or DenyNegative switches off one sign, while the range stays at 0 to 0
        /// here.
        /// </summary>
        public cylatroDataValidationInt(params DataTypeConstraintInt[] eConstraints)
        {
			foreach (DataTypeConstraintInt eConstraint in eConstraints)
			{
				if (eConstraint == DataTypeConstraintInt.DenyPositive)
				{
					this.bAllowPositive = false;
				}
				if (eConstraint == DataTypeConstraintInt.DenyNegative)
				{
					this.bAllowNegative = false;
				}
			}
        }

        public cylatroDataValidationInt(int nMin, int nMax)
        {
            // When nMin is greater than nMax neither is stored, so both stay 0.
            if (nMin <= nMax)
            {
                this.nMin = nMin;
                this.nMax = nMax;
            }
        }

		/// <summary>
		/// The range constructor runs first, then the constraints are applied as in the params
		/// constructor. A null nExcludeNumbers switches the exclusion check off.
		/// </summary>
		public cylatroDataValidationInt(int nMin, int nMax, DataTypeConstraintInt[] eConstraints, int[] nExcludeNumbers) : this(nMin,nMax)
        {
				foreach (DataTypeConstraintInt eConstraint in eConstraints)
				{
					if (eConstraint == DataTypeConstraintInt.DenyPositive)
					{
						this.bAllowPositive = false;
					}
					if (eConstraint == DataTypeConstraintInt.DenyNegative)
					{
						this.bAllowNegative = false;
					}
				}
				this.nExcludeNumbers = nExcludeNumbers;
        }

        public override cylatroDataValidationResult validate(string cInput)
        {
            // Each failing check below overwrites ValidationError, so only the message of the last
            // one that fails is kept, while Result stays false.
            cylatroDataValidationResult result = new cylatroDataValidationResult();
			result.Value = cInput;

            if (cInput == null)
            {
                result.ValidationError = "Konvertierungsfehler von NULL in Int nicht möglich, bitte eine Zahl eingeben.";
                result.CorrectedValue = "0";
                result.Result = false;
                return result;
            }

            if (cInput.Length < 1)
            {
                result.ValidationError = "Bitte eine Zahl eingeben.";
                result.CorrectedValue = "0";
                result.Result = false;
                return result;
            }

            int nResult;
            try
            {
                // Convert.ToInt32 throws on non-numeric text or on values outside the Int32 range,
                // and the catch below turns either case into a corrected value of 0.
                nResult = Convert.ToInt32(cInput);

                if (nResult < 0 && !this.bAllowNegative)
                {
					result.ValidationError = "Negative Zahlen nicht möglich, bitte eine positive Zahl eingeben.";
                   	result.Result = false;
                    // A disallowed negative is mirrored rather than rejected: with DenyNegative, a
                    // range of 0 to 10 and the input "-5", the corrected value is "5" and Result
                    // is false.
                    nResult = nResult * -1;
                }

                if (nResult > 0 && !this.bAllowPositive)
                {
                    result.ValidationError = "Positive Zahlen nicht möglich, bitte eine negative Zahl eingeben.";
					result.Result = false;
					nResult = nResult * -1;
                }

                // The range is inclusive and is checked after the sign step, so a mirrored value
                // can still be clamped: "-50" with DenyNegative and Max 10 becomes 50, then 10.
                if (nResult < this.nMin)
                {
                    result.ValidationError = "Minimalwert " + this.nMin.ToString() + " unterschritten, bitte größeren Wert eingeben.";
					result.Result = false;
                    nResult = this.nMin;
                }

                if (nResult > this.nMax)
                {
                    result.ValidationError = "Maximumwert " + this.nMax.ToString() + " überschritten, bitte kleineren Wert eingeben.";
					result.Result = false;
                    nResult = this.nMax;
                }

				if (this.nExcludeNumbers != null)
				{
					// The check uses the value after the sign and range corrections, and the -999
					// put in its place is not checked against the range again.
					if (this.nExcludeNumbers.Contains(nResult))
					{
						result.ValidationError = "Zahl " + nResult.ToString() + " ist in diesem Feld nicht erlaubt.";
						result.Result = false;
						nResult = -999;
					}
				}
            }
            catch
            {
                nResult = 0;
                result.ValidationError = "Konvertierungsfehler von " + cInput + " in Int. Bitte eine Zahl eingeben.";
                result.Result = false;
            }

            // Also reached on success, where CorrectedValue is the parsed number in its normal
            // form, for example "007" gives "7".
            result.CorrectedValue = nResult.ToString();
            return result;

        }
    }

    // Diese Klasse überträgt das Ergebnis einer Validierung
    public class cylatroDataValidationResult
    {
		/// <summary>
		/// A fresh result counts as a pass with empty strings, and validate only ever changes
		/// Result to false.
		/// </summary>
		string cValue = "";
        string cCorrectedValue = "";
        string cValidationError = "";
        Boolean bResult = true;

		public cylatroDataValidationResult()
		{
		}

		public cylatroDataValidationResult(Boolean bResult, string cCorrectedValue, string cValidationError)
		{
			this.bResult = bResult;
			this.cCorrectedValue = cCorrectedValue;
			this.cValidationError = cValidationError;
		}

        public String ValidationError
        {
            get { return this.cValidationError; }
            set { this.cValidationError = value; }
        }

		public String Value
		{
			get { return this.cValue; }
			set { this.cValue = value; }
		}

        public String CorrectedValue
        {
            get { return this.cCorrectedValue; }
            set { this.cCorrectedValue = value; }
        }

        public Boolean Result
        {
            get { return this.bResult; }
            set { this.bResult = value; }
        }
    }

}
