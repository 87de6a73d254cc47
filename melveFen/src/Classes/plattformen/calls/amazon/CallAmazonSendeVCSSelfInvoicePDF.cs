/*
 * Uploads a user's pending VCS invoices (Rechnungen) and credit notes (Gutschriften) as PDFs to
 * Amazon. Execute sets up the Logger, and SendInvoicePdf then repairs duplicates, loads both kinds
 * of document and trims each list to MaxProcessPdfs. It then passes CreateVcsMetadata to the base
 * class's ZipAndSendInvoicePdf. That callback splits the zipped items by interface, turns each
 * document into a JSON property keyed by its file name, and wraps all of them in one JSON object.
 * The other methods write to the Logger that Execute assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls.amazon.VCS;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Amazon.VCS;
using prireTec.classes.Models.Amazon.VCS.Vcs2;
using lanvaFen.Logging;
using CYLATRO.Database;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// Sende VCS Lite Self Invoice PDF Call
    /// </summary>

    public sealed class CallAmazonSendeVCSSelfInvoicePDF : VcsSendenAmazonCallBase
    {

        private readonly IDatabaseConnection _connection;
        /// <summary>
        /// initializes a new instance of the <see cref="CallAmazonSendeVCSSelfInvoicePDF"/> class.
        /// </summary>
        /// <param name="user">a user db object</param>
        /// <param name="callProgress">an <see cref="ICallProgress"/> object</param>
        /// <param name="debugSession">an <see cref="ICallDebugSession"/> object</param>
        /// <param name="plattformAbgleichOptionen">Optionen für den Abgleich mit der Plattform</param>
        public CallAmazonSendeVCSSelfInvoicePDF(miroDex user, ICallProgress callProgress, ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen) : base(debugSession, plattformAbgleichOptionen, 52428800, 50)
        {
            this.oUser = user;
            CallProgress = callProgress;
            URL = AmazonCalls.AmazonCallSendeVCSSelfInvoicePDF;

            setAuth(user);
            Callname = "Sende VCS-Lite PDF Belege";
            // The cap applies to invoices and credit notes separately, so one run can send up to
            // 600 documents. For example, 1000 loaded invoices are cut to 300.
            MaxProcessPdfs = 300;
            _connection = CYLATRO.Database.DbConnectionManager.Current.GetDatabaseConnection();
        }

        /// <inheritdoc />
        public override bool Execute()
        {
            try
            {
                // The logger goes both into a local and into the Logger property, and the using
                // disposes it when the try block ends.
                using var logger = Logger = LoggerFactory.CreateSilentVCSSelfInvoice();
                Logger.LoggingInfo = new LoggingInfo
                {
                    UserID = this.oUser.kUser
                };

                Logger.Information("Starte VCS-Lite Upload");
                SendInvoicePdf();
                Logger.Information("Beende VCS-Lite Upload");
            }
            catch (Exception x)
            {
                Error = x.Message;
                System.Diagnostics.Trace.WriteLine(x);
            }
            return true;
        }

        /// <inheritdoc />
        public override bool WorkOnResult()
        {
            // Upload and logging are completed inside Execute, so there is no result left to
            // process.
            return true;
        }

        /// <summary>
        /// Sends the invoice PDF after fixing duplicates.
        /// </summary>
        /// <returns></returns>
        public bool SendInvoicePdf()
        {
            // Runs before the two queries so that they read the repaired rows.
            Repository.FixDuplicates(Logger);
            int rowLimit = 1000;
            // The row limit applies to each query on its own, before the MaxProcessPdfs cut below.
            var rechnungenToZipData = Repository.GetVcs2UploadInvoices(rowLimit, oUser.kUser).ToList<IVcsUpload>();
            var gutschriftenToZipData = Repository.GetVcs2UploadInvoiceCorrections(rowLimit, this.oUser.kUser).ToList<IVcsUpload>();
            Rechnungen = rechnungenToZipData.Take(MaxProcessPdfs).ToList();
            Gutschriften = gutschriftenToZipData.Take(MaxProcessPdfs).ToList();


            // With nothing to send, the method returns true without zipping or uploading.
            if (!Rechnungen.Any() && !Gutschriften.Any())
            {
                Logger.Information("Keine Rechnungen/Gutschriften zum Hochladen gefunden");
                return true;
            }

            Logger.Information(string.Format("Rechnungen/Gutschriften werden als PDF hochgeladen. Anzahl: {0}", Rechnungen.Count + Gutschriften.Count));
            // The base class calls CreateVcsMetadata with the items it actually zipped, so the
            // metadata matches the archive contents.
            return ZipAndSendInvoicePdf(CreateVcsMetadata);
        }

        /// <summary>
        /// Creates the VCS metadata by combining creditnote and invoice metadata.
        /// </summary>
        /// <param name="zippedData">VCS upload data for creditnote and invoice.</param>
        /// <returns>VCS metadata as string.</returns>
        private string CreateVcsMetadata(List<IVcsUpload> zippedData)
        {
            // Items are split by interface. An item implementing neither interface gets no
            // metadata entry.
            var rechnungenZipped = zippedData.Where(item => item is IVcs2InvoiceUpload).Cast<IVcs2InvoiceUpload>();
            var gutschriftenZipped = zippedData.Where(item => item is IVcs2InvoiceCorrectionUpload).Cast<IVcs2InvoiceCorrectionUpload>();

            string invoiceMetadata = CreateInvoiceMetadata(rechnungenZipped);
            string creditnoteMetadata = CreateCreditNoteMetadata(gutschriftenZipped);

            // Empty parts are dropped so the object has no stray comma. Invoice "r1.pdf":{…} and
            // credit note "g1.pdf":{…} give {"r1.pdf":{…},"g1.pdf":{…}}. If only one part exists,
            // it alone is wrapped; if neither exists, the result is an empty string.
            if (!string.IsNullOrWhiteSpace(invoiceMetadata) && !string.IsNullOrWhiteSpace(creditnoteMetadata))
            {
                return "{" + string.Join(",", new List<string>() { invoiceMetadata, creditnoteMetadata }) + "}";
            }
            else if (!string.IsNullOrWhiteSpace(invoiceMetadata))
            {
                return "{" + invoiceMetadata + "}";
            }
            else if (!string.IsNullOrWhiteSpace(creditnoteMetadata))
            {
                return "{" + creditnoteMetadata + "}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Creates the credit note metadata for given invoice corrections.
        /// </summary>
        /// <param name="gutschriftenZipped">Zipped invoice corrections.</param>
        /// <returns>Credit note metadata.</returns>
        private string CreateCreditNoteMetadata(IEnumerable<IVcs2InvoiceCorrectionUpload> gutschriftenZipped)
        {
            var gutschriften = gutschriftenZipped.Select(item => new GutschriftVidr(item));

            var gutschriftenList = new List<string>();

            foreach (var gutschrift in gutschriften)
            {
                // First is the first serialized property of the wrapper, and First.First is that
                // property's value. Only that value becomes the content under the file name, so
                // this depends on the wrapper's property order.
                var jToken = JToken.FromObject(gutschrift);
                var jRechnung = new JProperty(
                    name: gutschrift.Filename,
                    // Wir wollen hier nur description gutschrift nehmen, deshalb First First
                    content: jToken.First.First);

                // Each entry is a bare "name": value pair, without braces. It only becomes valid
                // JSON once CreateVcsMetadata wraps it.
                gutschriftenList.Add(jRechnung.ToString());
                Logger.Information($"[{gutschrift.Id}] Bereite Rechnungskorrektur zur Rechnung {gutschrift.Data.InvoiceNumber} vor. Preis: {gutschrift.Data.TotalAmount} Mwst {gutschrift.Data.TotalVatAmount} [{gutschrift.Data.ShippingId} - {gutschrift.Data.TransactionId}]");
            }

            // With no credit notes, this join yields an empty string, which CreateVcsMetadata
            // treats as absent.
            string gutschriftenMetadata = string.Join(",", gutschriftenList);

            return gutschriftenMetadata;
        }

        /// <summary>
        /// Creates the invoice metadata for given invoices.
        /// </summary>
        /// <param name="rechnungenZipped">Zipped invoices.</param>
        /// <returns>Invoice metadata.</returns>
        private string CreateInvoiceMetadata(IEnumerable<IVcs2InvoiceUpload> rechnungenZipped)
        {
            // Mirrors CreateCreditNoteMetadata, wrapping each invoice in RechnungVidr and keying
            // it by file name.
            var rechnungen = rechnungenZipped.Select(item => new RechnungVidr(item));

            var rechnungenList = new List<string>();

            foreach (var rechnung in rechnungen)
            {
                // As with the credit notes, only the value of the first serialized property
                // becomes the content of the entry.
                var jToken = JToken.FromObject(rechnung);
                var jRechnung = new JProperty(
                    name: rechnung.Filename,
                    // Wir wollen hier nur description rechnung nehmen, deshalb First First
                    content: jToken.First.First);

                rechnungenList.Add(jRechnung.ToString());
                Logger.Information($"[{rechnung.Id}] Bereite Rechnung {rechnung.Data.InvoiceNumber} vor. Preis: {rechnung.Data.TotalAmount} Mwst {rechnung.Data.TotalVatAmount} [{rechnung.Data.ShippingId}]");
            }

            // An empty sequence gives an empty string here as well.
            string rechnungenMetadata = string.Join(",", rechnungenList);

            return rechnungenMetadata;
        }
    }
}
