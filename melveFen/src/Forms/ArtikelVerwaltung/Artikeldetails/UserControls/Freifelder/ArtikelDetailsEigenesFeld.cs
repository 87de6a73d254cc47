/*
 * Holds the value of one custom article field in four nullable slots (text, integer, decimal,
 * date/time), and the caller fills the slot that matches the field's type. Each setter goes
 * through SetField and sets IsChanged only when SetField reports a change. AcceptChanges clears
 * that flag. Clone copies the key, the group, all four values and the current flag through a
 * private constructor.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Editors.Core.Contracts.EigeneFelder;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Freifelder
{
    internal sealed class ArtikelDetailsEigenesFeld : ObservableObject, IEigenesFeld
    {
        private string? _stringValue;
        private int? _integerValue;
        private decimal? _decimalValue;
        private DateTime? _dateTimeValue;

        /// <summary>
        /// A new instance starts with every value null and IsChanged false.
        /// </summary>
        public ArtikelDetailsEigenesFeld(EigenesFeldKey eigenesFeldKey, string gruppe)
        {
            this.EigenesFeldKey = eigenesFeldKey;
            this.Gruppe = gruppe;
        }

        /// <summary>
        /// Writes the backing fields directly instead of using the setters, so copying never sets
        /// IsChanged by itself; the flag comes from the isChanged argument instead.
        /// </summary>
        private ArtikelDetailsEigenesFeld(ArtikelDetailsEigenesFeld objectToClone, bool isChanged)
        {
            this.EigenesFeldKey = objectToClone.EigenesFeldKey;
            this._dateTimeValue = objectToClone.DateTimeValue;
            this._decimalValue = objectToClone.DecimalValue;
            this.Gruppe = objectToClone.Gruppe;
            this._integerValue = objectToClone.IntegerValue;
            this._stringValue = objectToClone.StringValue;
            this.IsChanged = isChanged;
        }

        public string Gruppe { get; }

        public EigenesFeldKey EigenesFeldKey { get; }

        public string? StringValue
        {
            get => this._stringValue;
            set
            {
                // The flag is only ever raised here. Setting a value back to its earlier content
                // leaves IsChanged true until AcceptChanges runs.
                if (this.SetField(ref this._stringValue, value))
                {
                    this.IsChanged = true;
                }
            }
        }

        public int? IntegerValue
        {
            get => this._integerValue;
            set
            {
                if (this.SetField(ref this._integerValue, value))
                {
                    this.IsChanged = true;
                }
            }
        }

        public decimal? DecimalValue
        {
            get => this._decimalValue;
            set
            {
                if (this.SetField(ref this._decimalValue, value))
                {
                    this.IsChanged = true;
                }
            }
        }

        public DateTime? DateTimeValue
        {
            get => this._dateTimeValue;
            set
            {
                if (this.SetField(ref this._dateTimeValue, value))
                {
                    this.IsChanged = true;
                }
            }
        }

        public bool IsChanged { get; private set; }

        public void AcceptChanges() => this.IsChanged = false;

        /// <summary>
        /// Passes the current flag, so a clone of a changed field also reports itself as changed.
        /// </summary>
        public object Clone()
        {
            return new ArtikelDetailsEigenesFeld(this, this.IsChanged);
        }
    }
}
