using System;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// A payment of money on an order, over its record in tZahlung (not in the first commit; written from its callers,
    /// the payments that <see cref="ZahlungSetzenController"/> sets, and the columns of <see cref="ZahlungModelBase"/>).
    /// A voucher redeemed with it is set on <see cref="ZahlungModelBase.VoucherEinloesung"/>.
    /// </summary>
    public class ZahlungModel : ZahlungModelBase
    {
        #region Fields

        private readonly cylatroZahlung _zahlung;
        private ixdaZa _zahlungsart;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert die Instanz der Klasse <see cref="ZahlungModel"/>.
        /// </summary>
        public ZahlungModel(cylatroZahlung zahlung)
        {
            _zahlung = zahlung;
        }

        #endregion

        #region Methods

        /// <summary>
        /// A new payment is set on its order (<see cref="ZahlungSetzenController.ZahlungSetzen(ZahlungModel, ZahlungSetzenController.ZahlungsmailSendenModus)"/>,
        /// without a payment mail); a saved one writes its changed values.
        /// </summary>
        public override void Save()
        {
            if (IsNew)
            {
                ZahlungSetzenController.ZahlungSetzen(this, ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
                return;
            }

            _zahlung.updateInDB();
        }

        /// <summary>
        /// A payment that was never saved has nothing to delete.
        /// </summary>
        public override void Delete()
        {
            if (!IsNew)
                _zahlung.Delete();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The payment's record, as it is saved.
        /// </summary>
        internal cylatroZahlung Zahlung => _zahlung;

        public override bool IsNew => _zahlung.kZahlung <= 0;

        public override bool IstAnzahlung
        {
            get => _zahlung.IstAnzahlung;
            set => _zahlung.IstAnzahlung = value;
        }

        public override bool IstExportFreigegeben
        {
            get => _zahlung.IstExport;
            set => _zahlung.IstExport = value;
        }

        public override string SKR
        {
            get => _zahlung.cSKRManuell;
            set => _zahlung.cSKRManuell = value;
        }

        public override cylatroBenutzer Benutzer
        {
            get => _zahlung.Benutzer;
            set => _zahlung.Benutzer = value;
        }

        public override DateTime Datum
        {
            get => _zahlung.dDatum ?? DateTime.MinValue;
            set => _zahlung.dDatum = value;
        }

        public override decimal Betrag
        {
            get => _zahlung.fBetrag;
            set => _zahlung.fBetrag = value;
        }

        public override string TransaktionsID
        {
            get => _zahlung.cExternalTransactionId;
            set => _zahlung.cExternalTransactionId = value;
        }

        /// <summary>
        /// The purpose of the bank transaction that the payment matching assigned the payment from; empty for a payment
        /// set by hand.
        /// </summary>
        public override string Verwendungszweck => InternerZahlungsabgleichUmsatzSchluessel > 0
            ? new UmsatzRepository().FindById(InternerZahlungsabgleichUmsatzSchluessel)?.Verwendungszweck ?? string.Empty
            : string.Empty;

        public override int kBestellung
        {
            get => _zahlung.kBestellung ?? 0;
            set => _zahlung.kBestellung = value > 0 ? value : (int?)null;
        }

        /// <summary>
        /// Setting the payment method also names the payment after it.
        /// </summary>
        public override ixdaZa Zahlungsart
        {
            get
            {
                if (_zahlungsart == null && _zahlung.kZahlungsart > 0)
                    _zahlungsart = new ixdaZa(_zahlung.kZahlungsart.Value);
                return _zahlungsart;
            }
            set
            {
                _zahlungsart = value;
                _zahlung.kZahlungsart = value?.kZahlungsart;
                _zahlung.cName = value?.cName;
            }
        }

        public override string ZahlungsartName => _zahlung.cName;

        public override string Hinweis
        {
            get => _zahlung.cHinweis;
            set => _zahlung.cHinweis = value;
        }

        public override cylatroZahlungBase.Zahlungstyp? Zahlungstyp => _zahlung.nZahlungstyp;

        public override bool IstEinzweckgutschein => false;

        public override int InternerZahlungsabgleichUmsatzSchluessel => _zahlung.kZahlungsabgleichUmsatz ?? 0;

        internal override int ZahlungId => _zahlung.kZahlung;

        #endregion
    }
}
