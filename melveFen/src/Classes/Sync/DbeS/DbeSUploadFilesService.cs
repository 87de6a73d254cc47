/*
 * Attaches uploaded files to sales orders, grouped by order key, and returns one result per order
 * with the exceptions collected for that order. Each file is turned into a stored file and added
 * to an order position when it has a position ID, or otherwise to the order itself. A failure on
 * one file is recorded and the loop continues with the next file, so one bad upload does not stop
 * the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Enums;
using CYLATRO.Wawi.CoreConnector.Contracts.DbeS;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.FileHandling;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace melveFen.Classes.Sync.DbeS;

public sealed class DbeSUploadFilesService : IDbeSUploadFilesService
{
    private readonly IVerkaufAuftragActionService _auftragActionService;
    private readonly IFileService _fileService;

    public DbeSUploadFilesService
    (
        IVerkaufAuftragActionService auftragActionService,
        IFileService fileService
    )
    {
        _auftragActionService = auftragActionService;
        _fileService = fileService;
    }

    public async Task<IList<IAddAttachmentResult>> AddAttachmentToSalesOrderAsync(IList<IDbeSUploadFile> files)
    {
        var results = new List<IAddAttachmentResult>();
        var exeptions = new List<Exception>();
        foreach (var auftragUploadedFiles in files.GroupBy(x => x.AuftragKey))
        {
            var auftragKey = new VerkaufAuftragKey(auftragUploadedFiles.Key);
            // Clearing here starts a fresh error set for this order.
            exeptions.Clear();
            foreach (var auftragUploadedFile in auftragUploadedFiles)
            {
                try
                {
                    var file = _fileService.CreateFile(
                        auftragUploadedFile.Data,
                        auftragUploadedFile.Name,
                        auftragUploadedFile.UploadedUtc,
                        auftragUploadedFile.Extension
                    );

                    IAuftragAnhangModel anhang;
                    // A position ID of zero or less means the file belongs to the order as a
                    // whole.
                    if (auftragUploadedFile.AuftragPositionId > 0)
                    {
                        var auftragPositionKey = new VerkaufAuftragPositionKey(auftragUploadedFile.AuftragPositionId);
                        var auftragPositionAnhang = _auftragActionService.CreateAuftragPositionAnhang(auftragPositionKey, file);
                        await _auftragActionService.AddAuftragPositionAnhangAsync(auftragKey, auftragPositionAnhang);
                    }
                    else
                    {
                        anhang = _auftragActionService.CreateAuftragAnhang(file);
                        await _auftragActionService.AddAuftragAnhangAsync(auftragKey, anhang);
                    }
                }
                catch (Exception e)
                {
                    exeptions.Add(e);
                }
            }

            // An order whose files all succeeded still gets a result, with an empty exception
            // list.
            results.Add(new AddAttachmentResult(auftragKey, exeptions));
        }

        return results;
    }

    private class AddAttachmentResult : IAddAttachmentResult
    {
        public AddAttachmentResult(VerkaufAuftragKey auftragKey, IEnumerable<Exception> exceptions)
        {
            AuftragKey = auftragKey;
            // ToList takes a snapshot, so this result stays unchanged when the caller's list is
            // cleared for the next order.
            Exceptions = exceptions.ToList();
        }

        public VerkaufAuftragKey AuftragKey { get; }
        public IList<Exception> Exceptions { get; }
    }
}
