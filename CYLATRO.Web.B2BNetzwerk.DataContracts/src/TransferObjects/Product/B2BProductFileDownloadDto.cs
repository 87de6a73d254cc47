/*
 * Links a file download, by id, to the product with ProductId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductFileDownloadDto
    {
        public int FileDownloadId { get; set; }

        public int ProductId { get; set; }
    }
}
