/*
 * Uploads invoice and credit-note PDFs for one user as a zip, along with JSON metadata keyed by
 * file name. SendInvoicePdf repairs duplicates, picks up to MaxProcessPdfs of each kind and writes
 * customer history. It then hands CreateVcsMetadata to ZipAndSendInvoicePdf as a callback, which
 * builds metadata for the items that were zipped. Execute wraps the upload in a logger that is set
 * on the Logger property and disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.plattformen.calls.amazon.VCS;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Amazon.VCS;
using prireTec.classes.Models.Amazon.VCS.Vcs3;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using lanvaFen.Logging;
using CYLATRO.Database;

namespace melveFen.Classes.plattformen.calls.amazon
{
    public sealed class CallAmazonIDUSendePDF : VcsSendenAmazonCallBase
    {
        private readonly DatabaseConnection _connection;

        public CallAmazonIDUSendePDF(miroDex user, ICallProgress callProgress,
          ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
          : base(debugSession, plattformAbgleichOptionen, 52428800, 50)
        {
            oUser = user;
            CallProgress = callProgress;
            URL = AmazonCalls.AmazonCallIDUSendePDF;
            setAuth(user);
            Callname = "Sende IDU PDF Belege";
            // The cap applies to invoices and credit notes separately, so a run handles up to 600
            // documents.
            MaxProcessPdfs = 300;
            _connection = DbConnectionManager.Current.GetDatabaseConnection();
        }

        public override bool Execute()
        {
            try
            {
                // The logger is assigned to the shared Logger property used by the other methods,
                // and is disposed when the try block ends.
                using var loggerVcs = Logger = LoggerFactory.CreateSilentVCSSelfInvoice();
                Logger.LoggingInfo = new LoggingInfo { UserID = oUser.kUser };
                Logger.Modul = typeof(CallAmazonIDUSendePDF);
                Logger.Information("Starte VCS-IDU Upload");
                SendInvoicePdf();
                Logger.Information("Beende VCS-IDU Upload");
            }
            catch (Exception exception)
            {
                // Failures are recorded in Error and traced, yet Execute still returns true.
                Error = exception.Message;
                Trace.WriteLine(exception);
            }

            return true;
        }

        public override bool WorkOnResult() => true;

        public bool SendInvoicePdf()
        {
            // Runs before any upload lists are read.
            Repository.FixDuplicates(Logger);

            // Twice the cap is fetched, but only the first MaxProcessPdfs of each list are kept.
            // For example, 450 invoices fetched with a cap of 300 leaves 300.
            var take = MaxProcessPdfs * 2;
            var rechnungen = Repository.GetVcs3UploadInvoices(take, oUser.kUser).ToList<IVcsUpload>();
            var gutschriften = Repository.GetVcs3UploadInvoiceCorrections(take, oUser.kUser).ToList<IVcsUpload>();

            Rechnungen = rechnungen.Take(MaxProcessPdfs).ToList();
            Gutschriften = gutschriften.Take(MaxProcessPdfs).ToList();

            if (!Rechnungen.Any() && !Gutschriften.Any())
            {
                Logger.Information("Keine Rechnungen/Gutschriften zum Hochladen gefunden");
                return true;
            }

            Logger.Information($"Rechnungen/Gutschriften werden als PDF hochgeladen. Anzahl: {Rechnungen.Count + Gutschriften.Count}");
            // Customer history is written for the selected documents before zipping and sending.
            Repository.SchreibeKundenhistorie(Rechnungen, Gutschriften);

            return ZipAndSendInvoicePdf(CreateVcsMetadata);
        }

        private string CreateVcsMetadata(List<IVcsUpload> zippedData)
        {
            // Items are split by interface type; an item implementing neither is left out of the
            // metadata.
            var rechnungenZipped = zippedData.Where(item => item is IVcs3InvoiceUpload).Cast<IVcs3InvoiceUpload>().ToList();
            var gutschriftenZipped = zippedData.Where(item => item is IVcs3InvoiceCorrectionUpload).Cast<IVcs3InvoiceCorrectionUpload>().ToList();

            var invoiceMetadata = CreateInvoiceMetadata(rechnungenZipped);
            var creditNoteMetadata = CreateCreditNoteMetadata(gutschriftenZipped);

            // The parts are wrapped into one JSON object text: both parts joined by a comma, one
            // part alone, or an empty string when neither has entries.
            if (!string.IsNullOrWhiteSpace(invoiceMetadata) && !string.IsNullOrWhiteSpace(creditNoteMetadata))
            {
                return $"{{{string.Join(",", invoiceMetadata, creditNoteMetadata)}}}";
            }

            if (!string.IsNullOrWhiteSpace(invoiceMetadata))
            {
                return $"{{{invoiceMetadata}}}";
            }

            return !string.IsNullOrWhiteSpace(creditNoteMetadata) ? $"{{{creditNoteMetadata}}}" : string.Empty;
        }

        private string CreateCreditNoteMetadata(IEnumerable<IVcs3InvoiceCorrectionUpload> gutschriftenZipped)
        {
            var creditNotes = gutschriftenZipped.Select(item => new IduEntity(item, "CreditNote"));
            var metadata = new List<string>();
            foreach (var creditNote in creditNotes)
            {
                // FromObject gives an object whose First is its first property, and First of that
                // is the property's value. That value is re-keyed under Filename, so a file a.pdf
                // yields "a.pdf": followed by that value.
                var json = JToken.FromObject(creditNote);
                JToken metadataItem = new JProperty(creditNote.Filename, json.First.First);
                metadata.Add(metadataItem.ToString());
            }

            // Entries are joined with commas but without braces, which CreateVcsMetadata adds; no
            // items give an empty string.
            return string.Join(",", metadata);
        }

        private string CreateInvoiceMetadata(IEnumerable<IVcs3InvoiceUpload> rechnungenZipped)
        {
            var invoices = rechnungenZipped.Select(item => new IduEntity(item, "Invoice"));
            var metadata = new List<string>();
            foreach (var invoice in invoices)
            {
                var json = JToken.FromObject(invoice);
                // Entries are built the same way as credit-note entries, with the type string
                // Invoice passed to IduEntity.
                JToken metadataItem = new JProperty(invoice.Filename, json.First.First);
                metadata.Add(metadataItem.ToString());
            }

            return string.Join(",", metadata);
        }
    }
}
