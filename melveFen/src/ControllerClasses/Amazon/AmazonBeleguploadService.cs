/*
 * Controls which actions the UI offers for Amazon document uploads, puts queue entries back for
 * another print or upload run, and starts PDF creation. The three Can* checks turn a status into a
 * yes or no answer and read no other state. The four *Again methods each open a session and call
 * PrintAgain on the Idu or VcsLite queue repository, passing 0 for another print and 3 for another
 * upload. StartPrintingWithProgress first claims the single-use PdfCreator session. If it gets
 * one, it builds the Amazon PDF creators and hands the rest of the run to BeleguploadService.
 */
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Database;
using CYLATRO.Database.Repositories.Amazon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.UniqueSessionManager;
using melveFen.ControllerClasses.Marktplatz;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;

namespace melveFen.ControllerClasses.Amazon {
    internal static class AmazonBeleguploadService {
        /// <summary>
        /// True only for UploadError and PrintError. PrintError also passes CanPrintAgain, so an
        /// entry with a print error allows both actions.
        /// </summary>
        public static bool CanUploadAgain(AmazonBeleguploadUiStatus uiStatus) {
            if (uiStatus == AmazonBeleguploadUiStatus.UploadError ||
                uiStatus == AmazonBeleguploadUiStatus.PrintError) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both error states and Printed return false here, so printing can start only from New,
        /// the two pending states, or UploadOk.
        /// </summary>
        public static bool CanStartPrinting(AmazonBeleguploadUiStatus uiStatus) {
            if (uiStatus == AmazonBeleguploadUiStatus.New ||
                uiStatus == AmazonBeleguploadUiStatus.PrintPending ||
                uiStatus == AmazonBeleguploadUiStatus.UploadOk ||
                uiStatus == AmazonBeleguploadUiStatus.UploadPending) {
                return true;
            }
            return false;
        }

        public static bool CanPrintAgain(AmazonBeleguploadUiStatus uiStatus) {
            if (uiStatus == AmazonBeleguploadUiStatus.Printed ||
                uiStatus == AmazonBeleguploadUiStatus.PrintError) {
                return true;
            }
            return false;
        }

        public static void IduPrintAgain(IDatabaseConnection connection, IEnumerable<int> queueIds) {
            using IDatabaseConnection session = connection.BeginSession();
            // The repository uses the session opened just above, which is disposed when the method
            // returns, so it must not be kept beyond this call.
            IduUploadQueueRepository iduUploadQueueRepository = new IduUploadQueueRepository(session);
            iduUploadQueueRepository.PrintAgain(queueIds, 0);
        }

        public static void IduUploadAgain(IDatabaseConnection connection, IEnumerable<int> queueIds) {
            using IDatabaseConnection session = connection.BeginSession();
            IduUploadQueueRepository iduUploadQueueRepository = new IduUploadQueueRepository(session);
            // Same call as IduPrintAgain; only the second argument differs, 3 instead of 0.
            iduUploadQueueRepository.PrintAgain(queueIds, 3);
        }

        public static void VcsLitePrintAgain(IDatabaseConnection connection, IEnumerable<int> queueIds) {
            using IDatabaseConnection session = connection.BeginSession();
            VcsLiteUploadQueueRepository vcsLiteUploadQueueRepository = new VcsLiteUploadQueueRepository(session);
            // Same as IduPrintAgain, but on the VcsLite queue repository.
            vcsLiteUploadQueueRepository.PrintAgain(queueIds, 0);
        }

        public static void VcsLiteUploadAgain(IDatabaseConnection connection, IEnumerable<int> queueIds) {
            using IDatabaseConnection session = connection.BeginSession();
            VcsLiteUploadQueueRepository vcsLiteUploadQueueRepository = new VcsLiteUploadQueueRepository(session);
            vcsLiteUploadQueueRepository.PrintAgain(queueIds, 3);
        }

        public static void StartPrintingWithProgress(IDatabaseConnection connection) {
            // TryEnter returns null when the PdfCreator session cannot be entered. In that case
            // the user sees a message and nothing is printed.
            var token = UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.PdfCreator);

            if (token is null) {
                DiContainer.Instance.GetInstance<IMessageWindowService>()
                    .ShowMessage(MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Titel, MarktplatzAmazonResources.AmazonBelegupload_StartPrinting_SingleUseException_Message);
                return;
            }

            // The PDF service comes from the token's resolver, not from DiContainer, so it belongs
            // to the claimed session.
            var pdfCreatorService = token.GetInstanceResolver().GetInstance<IPdfCreatorService>();
            var pdfCreatorFactory = pdfCreatorService.GetPdfCreatorFactory(connection);
            // ToList builds the creators once, and BeleguploadService gets that one fixed list.
            var pdfCreators = pdfCreatorFactory.CreateAmazonPdfCreators().ToList();

            BeleguploadService.StartPrintingWithProgress(
                connection,
                pdfCreatorService,
                pdfCreators,
                token,
                MarktplatzAmazonResources.AmazonBelegupload_PdfErzeugung_Titel,
                MarktplatzAmazonResources.AmazonBelegupload_PdfErzeugung_Subtitel);
        }
    }
}
