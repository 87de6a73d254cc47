using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.PdfCreator.Contracts;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using prireTec.classes;
using prireTec.Attributes;

namespace CYLATRO.Ausgabe.PdfCreator
{
    /// <summary>
    /// One job of the PDF creation: the chosen documents of one account in one upload queue (the IDU queue
    /// Amazon.tIduUploadQueue by kind and origin, the VCS Lite queue Amazon.tVcsLiteUploadQueue). Each document is saved as
    /// PDF through the output (<see cref="AusgabeController"/>, the standard template set of its kind), the file is kept in
    /// dbo.tFile and named on its queue entry (kFile, cDateiname), and the entry is marked printed; a document that fails
    /// keeps the message and goes back to the queue until its tries (the option AmazonBuchungsdatenPdfMaxAusgabeVersuche)
    /// are used up.
    /// </summary>
    internal sealed class PdfCreator : IPdfCreator
    {
        private readonly string _tabelle;
        private readonly string _schluessel;
        private readonly string _belegspalte;
        private readonly int _userId;
        private readonly AmazonUploadQueueBelegtyp? _belegtyp;
        private readonly byte? _herkunftstyp;
        private readonly List<int> _belegIds;

        private PdfCreator(string tabelle, string schluessel, string belegspalte, int userId, AmazonUploadQueueBelegtyp? belegtyp, byte? herkunftstyp, List<int> belegIds)
        {
            _tabelle = tabelle;
            _schluessel = schluessel;
            _belegspalte = belegspalte;
            _userId = userId;
            _belegtyp = belegtyp;
            _herkunftstyp = herkunftstyp;
            _belegIds = belegIds;
        }

        /// <summary>The documents of the IDU queue (kBeleg) of the account, kind and origin.</summary>
        internal static PdfCreator Idu(int userId, AmazonUploadQueueBelegtyp belegtyp, byte herkunftstyp, List<int> belegIds)
        {
            return new PdfCreator("Amazon.tIduUploadQueue", "kIduUploadQueue", "kBeleg", userId, belegtyp, herkunftstyp, belegIds);
        }

        /// <summary>The documents of the VCS Lite queue (kExternerBeleg) of the account.</summary>
        internal static PdfCreator VcsLite(int userId, List<int> belegIds)
        {
            return new PdfCreator("Amazon.tVcsLiteUploadQueue", "kVcsLiteUploadQueue", "kExternerBeleg", userId, null, null, belegIds);
        }

        /// <summary>
        /// The Wawi's own invoices and credit notes (origin IDU Wawi) are put out by the output; the external documents
        /// (VCS Lite, IDU extern) have no form type in it.
        /// </summary>
        private bool Extern => _herkunftstyp != CYLATRO.Wawi.Amazon.Contracts.Types.AmazonUploadQueueHerkunftsType.Iduwawi;

        /// <summary>The queue entries of the job's documents.</summary>
        internal IList<Eintrag> Eintraege(IDatabaseConnection connection)
        {
            if (_belegIds.Count == 0)
            {
                return new List<Eintrag>();
            }

            return connection.Query<Eintrag>($@"SELECT {_schluessel} AS QueueId, {_belegspalte} AS BelegId, nBelegtyp AS Belegtyp, cBelegnummer AS Belegnummer
FROM {_tabelle}
WHERE ISNULL(kUser, 0) = @UserId AND {_belegspalte} IN @BelegIds"
                + (_belegtyp == null ? string.Empty : " AND nBelegtyp = @Belegtyp")
                + (_herkunftstyp == null ? string.Empty : " AND nHerkunftstyp = @Herkunftstyp"),
                new { UserId = _userId, BelegIds = _belegIds, Belegtyp = (int?)_belegtyp, Herkunftstyp = (int?)_herkunftstyp });
        }

        /// <summary>Prints the entry's document to PDF and keeps it with the entry; the message where it failed, else null.</summary>
        internal string Drucken(IDatabaseConnection connection, Eintrag eintrag)
        {
            connection.ExecuteNonQuery($@"UPDATE {_tabelle}
SET nStatus = @Status, nAusgabeVersuche = nAusgabeVersuche + 1, dAusgabeGestartetUtc = GETUTCDATE(), dLetzteStatusAenderung = GETUTCDATE()
WHERE {_schluessel} = @Id", new { Status = 1, Id = eintrag.QueueId });

            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                byte[] pdf = Pdf(eintrag, datei);
                int kFile = connection.ExecuteScalar<int>("INSERT INTO dbo.tFile (bFile) OUTPUT INSERTED.kFile VALUES (@Daten)", new { Daten = pdf });
                connection.ExecuteNonQuery($@"UPDATE {_tabelle}
SET nStatus = @Status, kFile = @FileId, cDateiname = @Dateiname, cMeldung = NULL, dAusgabeBeendetUtc = GETUTCDATE(), dLetzteStatusAenderung = GETUTCDATE()
WHERE {_schluessel} = @Id", new { Status = 2, FileId = kFile, Dateiname = (string.IsNullOrEmpty(eintrag.Belegnummer) ? eintrag.BelegId.ToString() : eintrag.Belegnummer) + ".pdf", Id = eintrag.QueueId });
                return null;
            }
            catch (Exception ex)
            {
                // Back to the queue (New) while tries are left, else a print error.
                connection.ExecuteNonQuery($@"UPDATE {_tabelle}
SET nStatus = CASE WHEN nAusgabeVersuche >= @MaxVersuche THEN @Fehler ELSE @Neu END, cMeldung = @Meldung, dAusgabeBeendetUtc = GETUTCDATE(), dLetzteStatusAenderung = GETUTCDATE()
WHERE {_schluessel} = @Id", new { MaxVersuche = GlobalOptions.AmazonBuchungsdatenPdfMaxAusgabeVersuche, Fehler = 5, Neu = 0, Meldung = ex.Message, Id = eintrag.QueueId });
                return ex.Message;
            }
            finally
            {
                if (File.Exists(datei))
                {
                    File.Delete(datei);
                }
            }
        }

        private byte[] Pdf(Eintrag eintrag, string datei)
        {
            if (Extern)
            {
                throw new InvalidOperationException($"Der externe Beleg {eintrag.Belegnummer} kann nicht ausgegeben werden: die Ausgabe hat keine Vorlage für externe Belege.");
            }

            IAusgabeElement element = (AmazonUploadQueueBelegtyp)eintrag.Belegtyp == AmazonUploadQueueBelegtyp.Rechnung
                ? new RechnungAusgabeElement(eintrag.BelegId)
                : new GutschriftAusgabeElement(new[] { eintrag.BelegId });
            AusgabeController.Instance.Execute(element, new AusgabeEinstellungen(element, AusgabeModus.Speichern) { Pfad = datei });
            if (!File.Exists(datei))
            {
                throw new InvalidOperationException($"Der Beleg {eintrag.Belegnummer} wurde nicht gefunden.");
            }

            return File.ReadAllBytes(datei);
        }

        /// <summary>A queue entry of the job.</summary>
        internal sealed class Eintrag
        {
            public int QueueId { get; set; }

            public int BelegId { get; set; }

            public int Belegtyp { get; set; }

            public string Belegnummer { get; set; }
        }
    }
}
