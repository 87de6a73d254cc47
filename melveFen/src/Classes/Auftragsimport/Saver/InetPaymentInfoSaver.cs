/*
 * Turns the imported payment info for an order into a cylatroInetzahlungsinfo record and saves it
 * through the repository. The saver keeps a reference to the record so that Rollback can delete it
 * later. For Rollback to remove anything, Save must run first. Rollback swallows every exception.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Auftragsimport.Saver
{
    internal sealed class InetPaymentInfoSaver : IInetPaymentInfoSaver
    {
        private readonly AuftragsimportRepository _repository;
        /// <summary>
        /// Set by Save and cleared only after Rollback's delete succeeds.
        /// </summary>
        private cylatroInetzahlungsinfo _inetPaymentInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InetPaymentInfoSaver(AuftragsimportRepository repository)
        {
            _repository = repository;
        }

        public cylatroInetzahlungsinfo InetPaymentInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _inetPaymentInfo; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(InetPaymentInfo inputOrderPaymentInfo, cylatroBestellung order)
        {
            // With null input the field is left untouched, so a record from an earlier Save stays
            // referenced and a later Rollback still deletes it.
            if (inputOrderPaymentInfo == null)
                return;


            // The field is assigned before saving, so if SaveInetPaymentInfo throws, Rollback will
            // still try to delete this record.
            _inetPaymentInfo = this.ConvertToPaymentInfo(inputOrderPaymentInfo, order);
            _repository.SaveInetPaymentInfo(new List<cylatroInetzahlungsinfo>() { _inetPaymentInfo });
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Rollback()
        {
            try
            {
                if (_inetPaymentInfo != null)
                {
                    // The reference is cleared only after the delete returns; if the delete
                    // throws, the error is swallowed, the reference is kept, and a second Rollback
                    // tries again.
                    _repository.DeleteOrderPaymentInfo(new List<cylatroInetzahlungsinfo>() { _inetPaymentInfo });
                    _inetPaymentInfo = null;
                }
            }
            catch (System.Exception)
            {
                //Ignore
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal cylatroInetzahlungsinfo ConvertToPaymentInfo(InetPaymentInfo inputOrderPaymentInfo, cylatroBestellung order)
        {
            var paymentInfo = new cylatroInetzahlungsinfo();
            paymentInfo.kInetZahlungsInfo = 99999;

            paymentInfo.cBankName = inputOrderPaymentInfo.BankName;
            paymentInfo.cBLZ = inputOrderPaymentInfo.BankCode;
            paymentInfo.cKontoNr = inputOrderPaymentInfo.AccountNumber;
            paymentInfo.cKartenNr = inputOrderPaymentInfo.CreditCardNumber;
            paymentInfo.cGueltigkeit = inputOrderPaymentInfo.CreditCardExpiration;
            paymentInfo.cKartenTyp = inputOrderPaymentInfo.CreditCardType;
            paymentInfo.cInhaber = inputOrderPaymentInfo.AccountHolder;
            paymentInfo.cIBAN = inputOrderPaymentInfo.Iban;
            paymentInfo.cBIC = inputOrderPaymentInfo.Bic;

            // The keys come straight from the order, so a null order throws NullReferenceException
            // here.
            paymentInfo.kInetBestellung = order.kInetBestellung;
            paymentInfo.kBestellung = order.kBestellung;
            paymentInfo.kShop = order.kShop;

            return paymentInfo;
        }
    }
}
