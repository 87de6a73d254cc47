/*
 * Wraps one SEPA payment recipient as an editable list row. Name, IBAN, BIC and bank name read and
 * write straight through to the wrapped recipient, and every write rechecks the record. Validate
 * sets a status code and a message. The code picks one of three shared icon byte arrays for the
 * Status column, and the message fills the status text column. The constructor validates at once,
 * so a row has a status before it is first shown.
 */
using CYLATRO.Domain.Base;
using mellaRel.Properties;
using lanvaFen.Image;
using System.Drawing;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using IBANValidator = melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.IBANValidator;
using BICValidator= melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.BICValidator;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaRecipientViewModel : NotificationObject
{
    /// <summary>
    /// Not null after construction, since every path of Validate, which the constructor calls,
    /// assigns StatusText.
    /// </summary>
    private string _statusText = null!;

    /// <summary>
    /// Each bitmap is converted to a byte array once for the type, and every row returns these same
    /// arrays from IsValid.
    /// </summary>
    internal static readonly Bitmap SuccessImageSmall = mellaRel.Properties.Resources.task_complete;
    internal static readonly byte[] SuccessPictureSmall = SuccessImageSmall.GetImageData();
    internal static readonly Bitmap ErrorImageSmall = mellaRel.Properties.Resources.task_attempt;
    internal static readonly byte[] ErrorPictureSmall = ErrorImageSmall.GetImageData();
    internal static readonly Bitmap WarningImageSmall = mellaRel.Properties.Resources.task_attention;
    internal static readonly byte[] WarningPictureSmall = WarningImageSmall.GetImageData();

    public SepaRecipientViewModel(Interfaces.SEPAPaymentRecipient recipient)
    {
        Recipient = recipient;
        Validate();
    }

    public Interfaces.SEPAPaymentRecipient Recipient { get; }

    /// <summary>
    /// Warning is the only code that falls to the default branch, so it gets the warning picture.
    /// </summary>
    [ListViewColumn("Status", TextAlign = HorizontalAlignment.Center, Width = -1, DisplayIndex = 1, Visibility = ListViewColumnVisibility.Everywhere)]    
    public byte[] IsValid => Status switch
    {
        StatusCode.Ok => SuccessPictureSmall,
        StatusCode.Error => ErrorPictureSmall,
        _ => WarningPictureSmall,
    };

    [ListViewColumn("Kontoinhaber", DisplayIndex = 2, Width = 200)]
    public string Name
    {
        get => Get(Recipient.Name);
        set
        {
            // The value goes to the wrapped recipient first, so Validate, which reads back through
            // the getters, sees the new value.
            Set(v => Recipient.Name = v, Recipient.Name, value);
            Validate();
        }
    }

    [ListViewColumn("IBAN", DisplayIndex = 3, Width = 180)]
    public string IBAN
    {
        get => Get(Recipient.IBAN);
        set
        {
            Set(v => Recipient.IBAN = v, Recipient.IBAN, value);
            Validate();
        }
    }

    [ListViewColumn("BIC", DisplayIndex = 4, Width = 120)]
    public string BIC
    {
        get => Get(Recipient.BIC);
        set
        {
            Set(v => Recipient.BIC = v, Recipient.BIC, value);
            Validate();
        }
    }

    [ListViewColumn("Name der Bank (nur informativ)", DisplayIndex = 5, Width = 200)]
    public string BankName
    {
        get => Get(Recipient.BankName);
        set
        {
            Set(v => Recipient.BankName = v, Recipient.BankName, value);
            Validate();
        }
    }

    [ListViewColumn("Status", IsEditable = false, Width = -1, DisplayIndex = 8)]
    public string StatusText
    {
        get => Get(_statusText);
        set
        {
            Set(ref _statusText, value);
            // Validate sets Status before StatusText, so the icon read on this notification is the
            // new one.
            OnPropertyChanged("Status");
        }
    }

    // Icon.
    private StatusCode Status { get; set; }

    /// <summary>
    /// Checks run in the order name, IBAN, BIC and stop at the first failure, so a row with both a
    /// bad IBAN and a bad BIC shows only the IBAN message.
    /// </summary>
    private void Validate()
    {
        if (string.IsNullOrEmpty(Name))
        {
            Status = StatusCode.Error;
            StatusText = "Kontoinhaber fehlt";
            return;
        }

        var ibanValidator = new IBANValidator();

        if (!ibanValidator.Validate(IBAN, out var statusText, out var result))
        {
            // A validator result above 1 counts as an error, and 0 or 1 as a warning: result 2
            // gives Error, result 1 gives Warning.
            Status = result > 1 ? StatusCode.Error : StatusCode.Warning;
            StatusText = statusText;
            return;
        }

        var bicValidator = new BICValidator();

        if (!bicValidator.Validate(BIC, out statusText, out result))
        {
            Status = result > 1 ? StatusCode.Error : StatusCode.Warning;
            StatusText = statusText;
            return;
        }

        Status = StatusCode.Ok;
        StatusText = string.Empty;

    }

    internal enum StatusCode
    {
        Ok,
        Warning,
        Error
    }
}
