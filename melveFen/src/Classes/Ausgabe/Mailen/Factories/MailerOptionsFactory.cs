/*
 * Builds mailing, mailbox and signature option objects from one cylatroEmaileinstellung. Call one
 * Init overload first, because every Create method reads _emailEinstellungen and fails with a
 * NullReferenceException while it is null.
 */
#nullable enable

using CYLATRO.Mailing;
using prireTec;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Classes.Ausgabe.Mailen.Factories
{
    public class MailerOptionsFactory
    {
        private readonly int FirmaId;
        /// <summary>
        /// Set only by Init; the Create methods copy their values from it.
        /// </summary>
        private cylatroEmaileinstellung _emailEinstellungen;

        public MailerOptionsFactory(int firmaId) => FirmaId = firmaId;

        public void Init(cylatroEmaileinstellung emaileinstellung) => _emailEinstellungen = emaileinstellung;

        /// <summary>
        /// Looks up the firm by FirmaId, or uses the logged-in user's firm, and takes its e-mail
        /// settings.
        /// </summary>
        public void Init()
        {
            // A FirmaId of zero or below skips the lookup. The ??= below also covers a lookup that
            // finds no firm.
            var firma = FirmaId > 0 ? cylatroFirmaList.FindByFirma(FirmaId).FirstOrDefault() : null;
            firma ??= BenutzerManager.Current.AngemeldeterBenutzer.Firma;
            _emailEinstellungen = firma.EMailEinstellungen;
        }

        public DefaultMailingOptions CreateDefaultMailingOptions()
            => new(_emailEinstellungen.cBCC, _emailEinstellungen.cAbsender);

        public PostfachOptions CreatePostfacOptions()
        {
            // Converts through int, so nSecurity is matched to VerschluesselungsTyp by number, not
            // by name.
            var usedVerschluesselungsTyp = (int)_emailEinstellungen.nSecurity;
            return new PostfachOptions(_emailEinstellungen.cNutzernameSMTP, _emailEinstellungen.cPasswortSMTP, _emailEinstellungen.nPortSMTP, (VerschluesselungsTyp)usedVerschluesselungsTyp, _emailEinstellungen.cServerSMTP);
        }

        public SignaturOptions CreateSignaturOptions() => new(
          _emailEinstellungen.IstSigPortalAktiv,
          _emailEinstellungen.cSigPortalNutzername,
          _emailEinstellungen.cSigPortalPasswort,
          _emailEinstellungen.cSigPortalKdNummer,
          _emailEinstellungen.nSigPortalVerifizierung,
          _emailEinstellungen.cSigPortalPfad,
          _emailEinstellungen.IstSigBefehlAktiv,
          _emailEinstellungen.cSigBefehlDateiname,
          _emailEinstellungen.cSigBefehlParameter,
          _emailEinstellungen.IstSMIMEAktiv,
          _emailEinstellungen.bSMIMEZertifikatData,
          _emailEinstellungen.cSMIMEPasswort
        );
    }
}
