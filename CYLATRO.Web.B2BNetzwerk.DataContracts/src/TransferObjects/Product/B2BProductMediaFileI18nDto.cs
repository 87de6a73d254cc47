/*
 * Name and description of one media file in one Locale, linked by ProductMediaFileId.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductMediaFileI18nDto
    {
        public int ProductMediaFileId { get; set; }

        public string Description { get; set; }

        public string Locale { get; set; }

        public string Name { get; set; }
    }
}
