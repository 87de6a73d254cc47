using CYLATRO.Domain.Base;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces;

/// <summary>
/// Represents a payment recipient in the SEPA payment.
/// </summary>
public sealed class SEPAPaymentRecipient : NotificationObject
{
    /// <summary>
    /// The fields are set directly in the constructor, so building the object raises no change
    /// notifications.
    /// </summary>
    private string _name;
    private string _iban;
    private string? _bic;
    private string? _bankName;

    /// <summary>
    /// The unique identifier of the SEPA payment recipient.
    /// </summary>
    public int Id { get; }

    /// <summary>
    /// The name of the payment recipient.
    /// </summary>
    public string Name
    {
        get => Get(_name, nameof(Name));
        set => Set(ref _name, value, nameof(Name));
    }

    /// <summary>
    /// The IBAN number of the payment recipient.
    /// </summary>
    public string IBAN
    {
        get => Get(_iban, nameof(IBAN));
        set => Set(ref _iban, value, nameof(IBAN));
    }

    /// <summary>
    /// The BIC number of the payment recipient bank.
    /// </summary>
    public string? BIC
    {
        // BIC and bank name are optional and may be null.
        get => Get(_bic, nameof(BIC));
        set => Set(ref _bic, value, nameof(BIC));
    }

    /// <summary>
    /// The name of the payment recipient bank.
    /// </summary>
    public string? BankName
    {
        get => Get(_bankName, nameof(BankName));
        set => Set(ref _bankName, value, nameof(BankName));
    }

    /// <summary>
    /// name and iban are non-nullable, but they are stored without a check.
    /// </summary>
    public SEPAPaymentRecipient(int id, string name, string iban, string? bic, string? bankName)
    {
        Id = id;
        _name = name;
        _iban = iban;
        _bic = bic;
        _bankName = bankName;
    }
}
