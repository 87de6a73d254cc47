/*
 * Exposes ten WawiOptions switches for sending shipping, payment, partial-payment and
 * payment-confirmation mails as bool properties for a settings form. No property touches the
 * options object directly: each hands a lambda selecting the matching WawiOptions member to the
 * base class's GetWrapped and SetWrapped.
 */
using System.Linq.Expressions;

using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale
{
     sealed class MailEinstellungenDataSource : WrappedDataSourceBase<WawiOptions>
     {
          /// <summary>
          /// The options object goes only to the base constructor; this class keeps no field of its
          /// own.
          /// </summary>
          public MailEinstellungenDataSource(WawiOptions wawiOptions) : base(wawiOptions)
          {
          }

          /// <summary>
          /// Shipping mail flags come in four channel variants, DrameTor, Fremdshop, EBay and
          /// Amazon; the payment mail flags below use the same four.
          /// </summary>
          public bool VersandmailSendenDrameTor
          {
               get => GetWrapped(i => i.VersandmailSendenDrameTor);
               // Getter and setter name the same member; changing only one of them when copying a
               // property would make it read one flag and write another.
               set => SetWrapped(i => i.VersandmailSendenDrameTor, value);
          }

          public bool VersandmailSendenFremdshop
          {
               get => GetWrapped(i => i.VersandmailSendenFremdshop);
               set => SetWrapped(i => i.VersandmailSendenFremdshop, value);
          }

          public bool VersandmailSendenEBay
          {
               get => GetWrapped(i => i.VersandmailSendenEBay);
               set => SetWrapped(i => i.VersandmailSendenEBay, value);
          }

          public bool VersandmailSendenAmazon
          {
               get => GetWrapped(i => i.VersandmailSendenAmazon);
               set => SetWrapped(i => i.VersandmailSendenAmazon, value);
          }

          public bool ZahlungsmailSendenDrameTor
          {
               get => GetWrapped(i => i.ZahlungsmailSendenDrameTor);
               set => SetWrapped(i => i.ZahlungsmailSendenDrameTor, value);
          }

          public bool ZahlungsmailSendenFremdshop
          {
               get => GetWrapped(i => i.ZahlungsmailSendenFremdshop);
               set => SetWrapped(i => i.ZahlungsmailSendenFremdshop, value);
          }

          public bool ZahlungsmailSendenEBay
          {
               get => GetWrapped(i => i.ZahlungsmailSendenEBay);
               set => SetWrapped(i => i.ZahlungsmailSendenEBay, value);
          }

          public bool ZahlungsmailSendenAmazon
          {
               get => GetWrapped(i => i.ZahlungsmailSendenAmazon);
               set => SetWrapped(i => i.ZahlungsmailSendenAmazon, value);
          }

          /// <summary>
          /// Partial-payment and payment-confirmation mails have one flag each, not one per
          /// channel.
          /// </summary>
          public bool TeilzahlungsmailSenden
          {
               get => GetWrapped(i => i.TeilzahlungsmailSenden);
               set => SetWrapped(i => i.TeilzahlungsmailSenden, value);
          }

          public bool ZahlungsbestaetigungSenden
          {
               get => GetWrapped(i => i.ZahlungsbestaetigungSenden);
               set => SetWrapped(i => i.ZahlungsbestaetigungSenden, value);
          }
     }
}
