using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using melveFen.Classes.plattformen.calls.ebay;
using melveFen.Staging.EbayVorlagen.EazyAuction.Services;
using prireTec.classes.Models.Ebay;
using prireTec.classes.solsaTec;

namespace melveFen.Staging.EbayVorlagen.EazyAuction
{
    /// <summary>
    /// Die Aufrufe des eBay-Designservice (der Host unter GlobalOptions.EazyauctionApiEbayBasepath, über
    /// <see cref="Classes.Ebay.EbayCalls"/>) für das erste eBay-Konto der Wawi; ohne Konto <see cref="NoEBayUserException"/>.
    /// </summary>
    public class EACalls : IEACalls
    {
        // Stand-in: no file names the service's route or answer for its templates; the call is not made.
        public IDownloadedEbayHtmlTemplate[] ReceiveEbayHtmlTemplates()
        {
            ErstesKonto();
            throw new InvalidOperationException(nameof(ReceiveEbayHtmlTemplates) + ": der eBay-Designservice ist nicht erreichbar.");
        }

        /// <summary>Lädt die Vorlage mit Schlüssel und Namen hoch (<see cref="CallEbayUploadTemplateFiles"/>).</summary>
        public UploadResult UploadEbayHtmlTemplate(IEbayHtmlTemplate vorlage, CancellationToken cancellationToken)
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var call = new CallEbayUploadTemplateFiles(ErstesKonto(), vorlage.Id, vorlage.Name, null);
                return call.execute() ? UploadResult.Success : UploadResult.Error;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                return UploadResult.Exception;
            }
        }

        /// <summary>Lädt die Vorlagen nacheinander hoch; das erste Ergebnis, das kein Erfolg ist, beendet es.</summary>
        public UploadResult UploadEbayHtmlTemplates(IEnumerable<IEbayHtmlTemplate> vorlagen, CancellationToken cancellationToken)
        {
            UploadResult ergebnis = UploadResult.None;
            foreach (IEbayHtmlTemplate vorlage in vorlagen)
            {
                ergebnis = UploadEbayHtmlTemplate(vorlage, cancellationToken);
                if (ergebnis != UploadResult.Success)
                {
                    break;
                }
            }

            return ergebnis;
        }

        // Stand-in: no file names the service's route or answer for an account's eBay user name; the call is not made.
        public string GetEbayUsername(cylatroEbay_user ebayUser)
        {
            throw new InvalidOperationException(nameof(GetEbayUsername) + ": der eBay-Designservice ist nicht erreichbar.");
        }

        // Stand-in: no file names the service's route or answer for a listing's picture address; the call is not made.
        public PictureURLResult EbayGetPictureURL(cylatroEbay_user ebayUser, string itemId)
        {
            throw new InvalidOperationException(nameof(EbayGetPictureURL) + ": der eBay-Designservice ist nicht erreichbar.");
        }

        private static cylatroEbay_user ErstesKonto()
        {
            return cylatroEbay_userList.FindAll().FirstOrDefault() ?? throw new NoEBayUserException();
        }
    }
}
