/*
 * Stores one bank or card record for a customer unless the input has no account number or the
 * customer already has a record with that number, and can delete the record it stored. Only a
 * record created by this instance is deleted on Rollback; a skipped save adds nothing to undo.
 * Rollback swallows errors and clears the kept record, so a repeat call does nothing.
 */
using melveFen.Classes.Auftragsimport.Interfaces;
using melveFen.Classes.Auftragsimport.Models;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;

namespace melveFen.Classes.Auftragsimport.Saver;

internal sealed class CustomerPaymentInfoSaver(AuftragsimportRepository repository) : ICustomerPaymentInfoSaver
{
    private cylatroKontodaten _paymentInfo;

    public cylatroKontodaten PaymentInfo => _paymentInfo;

    #region Methods

    public void Save(PaymentInfo inputPaymentInfo, int customerId)
    {
        // Only null is rejected here; an empty account number still goes on to the lookup.
        if (inputPaymentInfo?.AccountNumber is null)
        {
            return;
        }
        var paymentInfoExists =
            repository.FindCustomerPaymentInfoByAccountNumber(customerId, inputPaymentInfo.AccountNumber);
        // A match for the same customer and account number leaves the kept record as it was.
        if (paymentInfoExists is not null)
        {
            return;
        }
        _paymentInfo = ConvertToCustomerPaymentInfo(inputPaymentInfo, customerId);
        repository.SaveCustomerPaymentInfo([_paymentInfo]);
    }

    public void Rollback()
    {
        try
        {
            if (_paymentInfo is not null)
            {
                repository.DeleteCustomerPaymentInfo([_paymentInfo]);
                _paymentInfo = null;
            }
        }
        catch // Fail silently
        {
            // Fail silently
        }
    }

    #endregion

    #region Functions

    /// <summary>
    /// Maps the input to a record tied to the given customer key; the values are copied as given, except the card
    /// verification code, which is never stored.
    /// </summary>
    internal cylatroKontodaten ConvertToCustomerPaymentInfo(PaymentInfo inputPaymentInfo, int customerId) =>
        new()
        {
            cBankName = inputPaymentInfo.BankName,
            cBLZ = inputPaymentInfo.BankCode,
            cKontoNr = inputPaymentInfo.AccountNumber,
            cKartenNr = inputPaymentInfo.CreditCardNumber,
            cGueltigkeit = inputPaymentInfo.CreditCardExpiration,
            cKartenTyp = inputPaymentInfo.CreditCardType,
            cInhaber = inputPaymentInfo.AccountHolder,
            cIBAN = inputPaymentInfo.Iban,
            cBIC = inputPaymentInfo.Bic,
            kKunde = customerId
        };

    #endregion
}
