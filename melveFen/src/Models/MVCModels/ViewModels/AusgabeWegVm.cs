/*
 * Wraps an output-path model for the view and reads each property from it on demand. Only Name can
 * be written; a write goes to the model and raises a change notification. Equality and hashing
 * combine Pk with AusgabeWegTyp, so two wrappers whose models share key and type compare equal.
 */
using prireTec.classes.Interfaces;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.ProxyBase.Interfaces;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace melveFen.Models.MVCModels.ViewModels
{
    /// <inheritdoc />
    public class AusgabeWegVm : BasicViewModel<IAusgabeWeg>, IAusgabeWegVm
    {
        public AusgabeWegVm(IAusgabeWeg model) : base(model)
        {
            Name = model.Name;
        }

        /// <inheritdoc />
        public CylatroAusgabeWegTyp AusgabeWegTyp => Model.AusgabeWegTyp;

        /// <inheritdoc />
        public ShopTyp ShopTyp => Model.ShopTyp;

        /// <inheritdoc />
        public int Order => Model.Order;

        /// <inheritdoc />
        public string Name
        {
            get => Model.Name;
            set
            {
                // Returning early on an unchanged value skips both the write and PropertyChanged,
                // so listeners hear only real changes.
                if (value == Model.Name)
                {
                    return;
                }

                Model.Name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <inheritdoc />
        public int Pk => Model.Pk;

        #region equality

        /// <inheritdoc />
        public bool Equals(IAusgabeWegVm? other)
        {
            if (other == null)
            {
                return false;
            }

            // Name plays no part here, so two entries with Pk 5 and the same type are equal even
            // when their names differ.
            return other.Pk == Pk && other.AusgabeWegTyp == AusgabeWegTyp;
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj is not IAusgabeWegVm)
            {
                return false;
            }

            // The type check above ensures this cast is never null.
            return Equals(obj as IAusgabeWegVm);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, which keeps equal objects on equal
            // hashes.
            return AusgabeWegTyp.GetHashCode() ^ Pk.GetHashCode();
        }

        #endregion
    }
}
