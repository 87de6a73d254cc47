/*
 * Holds one custom field value for a category, pairing a category attribute key with a field key
 * and a group, and exposes it through IEigenesFeld with explicit members that pass straight
 * through to the inherited properties. Clone uses the private copy constructor, which carries over
 * both keys, the group and all four typed values into a new instance.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Contracts;
using CYLATRO.Wawi.Editors.Core.Contracts.EigeneFelder;

namespace melveFen.Forms.KategorieDetails.Freifelder
{
    public sealed class KategorieDetailsEigenesFeld : EigenesFeldBase, IEigenesFeld, ICloneable
    {
        public KategorieDetailsEigenesFeld(KategorieAttributKey kategorieAttributKey, EigenesFeldKey eigenesFeldKey, string gruppe)
        {
            KategorieAttributKey = kategorieAttributKey;
            EigenesFeldKey       = eigenesFeldKey;
            Gruppe               = gruppe;
        }

        private KategorieDetailsEigenesFeld(KategorieDetailsEigenesFeld objectToClone)
        {
            KategorieAttributKey = objectToClone.KategorieAttributKey;
            EigenesFeldKey       = objectToClone.EigenesFeldKey;
            DateTimeValue        = objectToClone.DateTimeValue;
            DecimalValue         = objectToClone.DecimalValue;
            Gruppe               = objectToClone.Gruppe;
            IntegerValue         = objectToClone.IntegerValue;
            StringValue          = objectToClone.StringValue;
        }

        public KategorieAttributKey KategorieAttributKey { get; }

        /// <summary>
        /// Returns object as ICloneable requires, so callers must cast the result back to
        /// KategorieDetailsEigenesFeld.
        /// </summary>
        public object Clone() => new KategorieDetailsEigenesFeld(this);

        /// <summary>
        /// Gruppe and EigenesFeldKey are read-only through the interface, while the four value
        /// properties below can also be set through it.
        /// </summary>
        string IEigenesFeld.Gruppe
        {
            get => Gruppe;
        }

        EigenesFeldKey IEigenesFeld.EigenesFeldKey
        {
            get => EigenesFeldKey;
        }

        string IEigenesFeld.StringValue
        {
            get => StringValue;
            set => StringValue = value;
        }

        int? IEigenesFeld.IntegerValue
        {
            get => IntegerValue;
            set => IntegerValue = value;
        }

        decimal? IEigenesFeld.DecimalValue
        {
            get => DecimalValue;
            set => DecimalValue = value;
        }

        DateTime? IEigenesFeld.DateTimeValue
        {
            get => DateTimeValue;
            set => DateTimeValue = value;
        }
    }
}
