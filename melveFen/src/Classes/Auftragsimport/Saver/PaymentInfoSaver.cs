/*
 * Stores the bank details of an imported order as one payment-info record tied to the order's key,
 * and keeps that record so Rollback can delete it again. Save does nothing when the input is null,
 * which also leaves nothing for Rollback to remove.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec.Verkauf;
using System;
using System.Collections.Generic;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class PaymentInfoSaver : IPaymentInfoSaver
    {
        private readonly AuftragsimportRepository _repository;
        private cylatroAuftragzahlungsinfo _paymentInfo;

        public PaymentInfoSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public cylatroAuftragzahlungsinfo PaymentInfo => _paymentInfo;

        public void Save(PaymentInfo inputPaymentInfo, cylatroAuftrag order)
        {
            if (inputPaymentInfo == null) { return; }
            _paymentInfo = ConvertToPaymentInfo(inputPaymentInfo, order);
            _repository.SavePaymentInfo(new List<cylatroAuftragzahlungsinfo> { _paymentInfo });
        }

        public void Rollback()
        {
            // Deletion errors are swallowed so the caller's rollback chain can continue. The field
            // is cleared only after a successful delete, so a failed delete can be tried again.
            try
            {
                if (_paymentInfo != null)
                {
                    _repository.DeletePaymentInfo(new List<cylatroAuftragzahlungsinfo> { _paymentInfo });
                    _paymentInfo = null;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies account holder, bank name, IBAN and BIC unchanged, and takes kAuftrag from the
        /// order passed in. That order therefore needs its key before Save is called.
        /// </summary>
        internal cylatroAuftragzahlungsinfo ConvertToPaymentInfo(PaymentInfo inputOrderPaymentInfo, cylatroAuftrag order)
        {
            var result = new cylatroAuftragzahlungsinfo
            {
                kAuftrag = order.kAuftrag,
                cKontoInhaber = inputOrderPaymentInfo.AccountHolder,
                cBankname = inputOrderPaymentInfo.BankName,
                cIBAN = inputOrderPaymentInfo.Iban,
                cBIC = inputOrderPaymentInfo.Bic
            };
            return result;
        }
    }
}
