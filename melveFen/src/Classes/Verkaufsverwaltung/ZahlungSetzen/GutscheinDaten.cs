/*
 * Holds the reservation key, custom key and delete action of a voucher payment. The second
 * constructor gets both keys from a reservation result. The custom key is fixed at construction,
 * while the reservation key and delete action can be replaced later. The parameterless constructor
 * leaves all three at their defaults.
 */
using CYLATRO.Wawi.VoucherCloud.Contracts;
using CYLATRO.Wawi.VoucherCloud.Contracts.Keys;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    public class GutscheinDaten
    {
        #region Fields

        private VoucherReservierungKey _voucherReservierungKey;
        /// <summary>
        /// Read-only, so an instance made with the parameterless constructor keeps the default
        /// custom key for good.
        /// </summary>
        private readonly VoucherCustomKey _voucherCustomKey;
        private GutscheinDeleteAction _deleteAction;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert die Instanz der Klasse <see cref="GutscheinDaten"/>.
        /// </summary>
        public GutscheinDaten()
        {
                
        }

        /// <summary>
        /// Initialisiert die Instanz der Klasse <see cref="GutscheinDaten"/>.
        /// </summary>
        public GutscheinDaten(VoucherReservierungKey voucherReservierungKey, VoucherCustomKey voucherCustomKey)
        {
            VoucherReservierungKey = voucherReservierungKey;
            _voucherCustomKey = voucherCustomKey;
        }

        #endregion

        #region Properties

        public VoucherReservierungKey VoucherReservierungKey
        {
            get => _voucherReservierungKey;
            set => _voucherReservierungKey = value;
        }
        public VoucherCustomKey VoucherCustomKey => _voucherCustomKey;

        public GutscheinDeleteAction DeleteAction
        {
            get => _deleteAction;
            set => _deleteAction = value;
        }

        #endregion
    }
}
