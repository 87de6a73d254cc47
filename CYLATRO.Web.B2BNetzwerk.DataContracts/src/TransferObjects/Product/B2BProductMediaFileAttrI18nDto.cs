/*
 * One attribute's Name and Value in a given Locale; it has no id of its own.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductMediaFileAttrI18nDto
    {
        public string Locale { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
