using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Editors.Contracts.Adresse
{
    /// <summary>
    /// The address that the address editor shows, with what it is used for.
    /// </summary>
    public class AdresseEditModel
    {
        public AdresseEditModel(ITypisierteAdresse adresse, AdressTyp adressTyp)
        {
            Adresse = adresse;
            AdressTyp = adressTyp;
        }

        /// <summary>The address as it is stored; null where there is none yet.</summary>
        public ITypisierteAdresse Adresse { get; }

        public AdressTyp AdressTyp { get; }
    }
}
