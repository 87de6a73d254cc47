/*
 * Contract for a company-bound message builder that sends itself through a Mailer.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Mail.Messages.Factories
{
    public interface ICylatroMailMessageFactory
    {
        cylatroFirma Firma { get; }

        void Send(Mailer oMailer);
    }
}
