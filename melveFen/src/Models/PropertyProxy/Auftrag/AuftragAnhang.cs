using System.ComponentModel;

using prireTec;

using CYLATRO.Framework.Core.Tools.Attributes;

using CYLATRO.Ausgabe.Entities.Report;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    /// <summary>
    ///     Represents a single attachment that belongs to a sales order.
    /// </summary>
    public class AuftragAnhang : cylatroObject
    {
        /// <summary>
        ///     Underlying attachment entity.
        /// </summary>
        private readonly SalesOrderAttachmentEntity _attachmentEntity;

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="AuftragAnhang" /> class.
        /// </summary>
        /// <param name="attachmentEntity">
        ///     Underlying attachment entity.
        /// </param>
        public AuftragAnhang(SalesOrderAttachmentEntity attachmentEntity)
        {
            // The entity is not checked for null here, so a null entity only fails later, when one
            // of the properties below is read.
            _attachmentEntity = attachmentEntity;
        }

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="AuftragAnhang" /> class for frameworks
        ///     that require a parameterless constructor.
        /// </summary>
        public AuftragAnhang()
        {
        }

        /// <summary>
        ///     Gets filename of the attachment.
        /// </summary>
        [Visible(VisibleAttributeModes.List |
                 VisibleAttributeModes.View)]
        [DisplayName("Dateiname")]
        public string cFilename => _attachmentEntity.Filename;

        /// <summary>
        ///     Gets file system path of the attachment.
        /// </summary>
        [Visible(VisibleAttributeModes.List |
                 VisibleAttributeModes.View)]
        [DisplayName("Dateipfad")]
        public string cFilePath => _attachmentEntity.FilePath;

        /// <summary>
        ///     Gets file type of the attachment.
        /// </summary>
        [Visible(VisibleAttributeModes.List |
                 VisibleAttributeModes.View)]
        [DisplayName("Dateityp")]
        public string cFileType => _attachmentEntity.FileType;

        /// <summary>
        ///     Gets document type of the attachment.
        /// </summary>
        [Visible(VisibleAttributeModes.List |
                 VisibleAttributeModes.View)]
        [DisplayName("Dokumententyp")]
        public string cDocumentType => _attachmentEntity.DocumentType;
    }
}
