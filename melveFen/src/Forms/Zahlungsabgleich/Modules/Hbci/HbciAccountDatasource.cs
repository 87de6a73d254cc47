/*
 * Holds the values for the HBCI account dialog: the password, the option to fetch pre-noted
 * transactions, and a HasPassword flag the control uses to show or hide its password group. Each
 * property reads and writes through the base class's Get and Set helpers.
 */
using CYLATRO.Domain.Base;
using JetBrains.Annotations;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Hbci
{
    public class HbciAccountDatasource : NotificationObject
    {
        public string Password
        {
            get => Get(_password);
            set => Set(ref _password, value);
        }

        public bool VorgemerkteUmsaetzeAbholen
        {
            get => Get(_vorgemerkteUmsaetzeAbholen);
            set => Set(ref _vorgemerkteUmsaetzeAbholen, value);
        }

        public bool HasPassword
        {
            get => Get(_hasPassword);
            set => Set(ref _hasPassword, value);
        }

        private bool _hasPassword;

        private string _password;

        private bool _vorgemerkteUmsaetzeAbholen;

        /// <summary>
        /// Only the two flags are set here, so Password stays null until it is assigned.
        /// </summary>
        public HbciAccountDatasource(bool hasPassword, bool vorgemerkteUmsaetze)
        {
            HasPassword = hasPassword;
            VorgemerkteUmsaetzeAbholen = vorgemerkteUmsaetze;
        }
    }
}
