/*
 * Tags an upload item as JSON metadata, a zip, or a sequence number.
 */
namespace melveFen.Classes.plattformen.calls;

public enum UploadDataType
{
    MetadataJson,
    Zip,
    SequenceNumber
}
