using System.ComponentModel;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsabgleichAuthorisierungKonto : IZahlungsabgleichKonto, INotifyPropertyChanged
    {
        /// <summary>
        /// Gibt an, ob Zugangsdaten vorhanden sind.
        /// </summary>
        bool HasCredentials { get; }
        /// <summary>
        /// Hands credential data to the account. HasCredentials reports whether data is present.
        /// </summary>
        void SetCredentialData(ICredentialData credentialData);

        /// <summary>
        /// Was der Dialog zur Freigabe der Zugangsdaten unter seiner Überschrift sagt.
        /// </summary>
        string LoginMessage { get; }
    }
}
