/*
 * Plain transfer object for one localized alt text of an image, keyed by ImageId and Locale.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Image
{
    public class B2BImageI18nDto
    {
        public int Id { get; set; }
        public int ImageId { get; set; }
        public string Locale { get; set; }
        public string AltText { get; set; }    
    }
}
