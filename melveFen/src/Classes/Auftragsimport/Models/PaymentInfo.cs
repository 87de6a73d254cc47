namespace melveFen.Classes.Auftragsimport.Models;

/// <summary>
/// The bank account or credit card of an imported order; every field may be null and is copied unchanged.
/// </summary>
public class PaymentInfo
{
    public string? BankName { get; set; }

    public string? BankCode { get; set; }

    public string? AccountNumber { get; set; }

    public string? AccountHolder { get; set; }

    public string? Iban { get; set; }

    public string? Bic { get; set; }

    public string? CreditCardNumber { get; set; }

    public string? CreditCardExpiration { get; set; }

    public string? CreditCardVerificationNumber { get; set; }

    public string? CreditCardType { get; set; }
}
