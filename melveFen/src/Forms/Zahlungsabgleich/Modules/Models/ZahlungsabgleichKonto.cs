using System;
using CYLATRO.Domain.Base;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using lanvaFen;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    /// <summary>
    ///     Allgemeine Klasse für den Abgleich von Zahlungen mit Transaktionen
    /// </summary>
    /// <typeparam name="TKonto">Typ des verwendeten Zahlungsablgleich Kontos</typeparam>
    /// <typeparam name="TModul">Typ des verwendeten Zahlungsabgleich Moduls</typeparam>
    internal abstract class ZahlungsabgleichKonto<TKonto, TModul> : NotificationObject,
        IZahlungsabgleichKonto,
        IEquatable<TKonto>
        where TKonto : ZahlungsabgleichKonto<TKonto, TModul> where TModul : class, IZahlungsabgleichModul
    {
        #region Felder

        /// <summary>
        ///     Zahlungsabgleichtyp des Kontos
        /// </summary>
        private readonly ZahlungsabgleichModultyp _modultyp;

        /// <summary>
        ///     Kontodaten des Zahlungsabgleich Kontos
        /// </summary>
        private readonly ZahlungsabgleichKontoEinstellungen _accountData;

        /// <summary>
        ///     Zahlungsabgleichmodul, dem das Konto zugeordnet wird
        /// </summary>
        private readonly TModul _zahlungsabgleichModul;

        /// <summary>
        ///     Anmeldedaten
        /// </summary>
        private ICredentialData _credentialData;

        #endregion Felder

        #region Konstruktoren

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="ZahlungsabgleichKonto{TKonto, TModul}" />
        ///     Klasse
        /// </summary>
        /// <param name="modul">       Zahlungsabgleichmodul, dem das Konto zugeordnet wird</param>
        /// <param name="modultyp">    Typ des Moduls</param>
        /// <param name="accountData"> Die Zugangsdaten</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     Wird ausgelöst, wenn der angegebene Modultyp nicht gültig ist.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        ///     Wird ausgelöst, wenn <paramref name="modul" /> null ist.
        /// </exception>
        protected ZahlungsabgleichKonto(TModul modul, ZahlungsabgleichModultyp modultyp,
            ZahlungsabgleichKontoEinstellungen accountData)
        {
            // Null-checked first, because Identifikation, GetHashCode and IsAccountEqual all read
            // Modul without a null check.
            _zahlungsabgleichModul = modul ?? throw new ArgumentNullException(nameof(modul));
            // Cylatro_Core_Library is rejected as a module type for an account; every other enum
            // value is accepted unchecked.
            _modultyp = modultyp == ZahlungsabgleichModultyp.Cylatro_Core_Library
                ? throw new ArgumentOutOfRangeException(nameof(modultyp))
                : modultyp;
            // All settings properties read and write straight through this object, so it must
            // never be null.
            _accountData = accountData ?? throw new ArgumentNullException(nameof(accountData));
        }

        #endregion Konstruktoren

        #region abstrakte Eigenschaften

        /// <inheritdoc />
        public abstract string Beschreibung { get; }

        /// <inheritdoc />
        public abstract string Bezeichnung { get; }

        /// <inheritdoc />
        public abstract bool NeedsInteractionToReceiveTransactions { get; }

        #endregion abstrakte Eigenschaften

        #region virtuelle Eigenschaften

        /// <inheritdoc />
        public virtual string Anzeigename => $"{Bezeichnung} ({_modultyp.GetEnumDisplayname()})";

        /// <inheritdoc />
        public virtual string Identifikation => Modul.ModulId.ToString();

        /// <inheritdoc />
        public virtual int InternerZahlungsartenschluesselUeberweisung
        {
            get => _accountData.InternerZahlungsartenschluesselUeberweisung;
            // Set receives the current stored value and the new one, so it can skip writing and
            // raising a change notification when they are equal; the lambda writes into the shared
            // settings object, not a copy held by this class.
            set => Set(a => _accountData.InternerZahlungsartenschluesselUeberweisung = a, _accountData.InternerZahlungsartenschluesselUeberweisung, value);
        }

        /// <inheritdoc />
        public virtual int InternerZahlungsartenschluesselLastschrift
        {
            get => _accountData.InternerZahlungsartenschluesselLastschrift;
            set => Set(a => _accountData.InternerZahlungsartenschluesselLastschrift = a, _accountData.InternerZahlungsartenschluesselLastschrift, value);
        }
        /// <inheritdoc />
        public virtual int InternerZahlungsartenschluesselRueckbuchung
        {
            get => _accountData.InternerZahlungsartenschluesselRueckbuchung;
            set => Set(a => _accountData.InternerZahlungsartenschluesselRueckbuchung = a, _accountData.InternerZahlungsartenschluesselRueckbuchung, value);
        }

        /// <inheritdoc />
        public virtual string LoginMessage =>
            ZahlungResources.ZahlungsabgleichKonto_LoginMessage_Bitte_loggen_Sie_sich_in_Ihrem_Konto_ein_;

        /// <inheritdoc />
        public IZahlungsabgleichModul Modul => _zahlungsabgleichModul;

        /// <inheritdoc />
        public ZahlungsabgleichModultyp Modultyp => _modultyp;

        /// <inheritdoc />
        public virtual bool Visible
        {
            get => _accountData.Visible;
            set => Set(a => _accountData.Visible = a, _accountData.Visible, value);
        }

        /// <inheritdoc />
        public virtual bool VorgemerkteUmsatzeAbholen
        {
            get => _accountData.VorgemerkteUmsatzeAbholen;
            set => Set(a => _accountData.VorgemerkteUmsatzeAbholen = a, _accountData.VorgemerkteUmsatzeAbholen, value);
        }

        /// <inheritdoc />
        public virtual bool AutomatischerAbgleichGesperrt
        {
            get => _accountData.AutomatischerAbgleichGesperrt;
            set => Set(a => _accountData.AutomatischerAbgleichGesperrt = a, _accountData.AutomatischerAbgleichGesperrt, value);
        }

        #endregion virtuelle Eigenschaften

        #region geschützte Eigenschaften

        /// <summary>
        ///     Gibt die Kontodaten des Zahlungsabgleich Kontos zurück
        /// </summary>
        protected ZahlungsabgleichKontoEinstellungen AccountData => _accountData;

        /// <summary>
        ///     Zahlungsabgleichmodul, dem das Konto zugeordnet wird
        /// </summary>
        protected TModul ZahlungsabgleichModul => _zahlungsabgleichModul;

        /// <summary>
        ///     Gibt die AnmMeldedaten zurück
        /// </summary>
        protected ICredentialData CredentialData
        {
            get => _credentialData;
            private set => _credentialData = value;
        }

        #endregion geschützte Eigenschaften

        #region Methoden

        /// <inheritdoc />
        public bool Equals(TKonto other)
        {
            if (other is null)
            {
                return false;
            }

            // Two different instances count as equal when they have the same Identifikation and
            // the same module instance, so an account reloaded for the same module instance
            // matches the earlier one.
            return ReferenceEquals(this, other) || IsAccountEqual(other);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // An exact runtime type match is required, so two derived account types never compare
            // equal, even with the same Identifikation and module instance.
            return ReferenceEquals(this, obj) || obj.GetType() == GetType() && Equals((TKonto)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Must hash the same fields IsAccountEqual compares, and overrides of Identifikation
            // or IsAccountEqual have to keep the two consistent. Multiplying by 397 spreads the
            // string hash before InstanceId is XORed in, for example hash 2 with InstanceId 5
            // gives 794 ^ 5 = 799.
            return ((Identifikation != null ? Identifikation.GetHashCode() : 0) * 397) ^
                   Modul.InstanceId;
        }

        /// <inheritdoc />
        public void SetCredentialData(ICredentialData credentialData)
        {
            CredentialData = credentialData;
        }

        /// <summary>
        ///     Gleicht die eins mit zwei ab
        /// </summary>
        /// <param name="left"> The left.</param>
        /// <param name="right"> The right.</param>
        /// <returns> The result of the operator.</returns>
        public static bool operator ==(ZahlungsabgleichKonto<TKonto, TModul> left, TKonto right)
        {
            // This is the static object.Equals, which handles null on either side and otherwise
            // calls the Equals(object) override, including its type check.
            return Equals(left, right);
        }

        /// <summary>
        ///     Gleicht zwei mit eins ab.
        /// </summary>
        /// <param name="left"> The left.</param>
        /// <param name="right"> The right.</param>
        /// <returns> The result of the operator.</returns>
        public static bool operator !=(ZahlungsabgleichKonto<TKonto, TModul> left, TKonto right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        ///     Gleicht zwei aktive Instanzen miteinander ab.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        protected virtual bool IsAccountEqual(TKonto other)
        {
            // Ordinal string comparison; when both Identifikation values are null they are treated
            // as equal.
            return string.Equals(Identifikation, other.Identifikation) &&
                   Modul.InstanceId == other.Modul.InstanceId;
        }

        #endregion Methoden
    }
}
