/*
 * Plain transfer object for an attribute of a product, flagged as custom property and as
 * translated or not, with its translations in B2BProductAttrI18nDto entries.
 */
using System.Collections.Generic;
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
	public class B2BProductAttrDto
	{
	    /// <summary>
	    /// Attributedefinition
	    /// </summary>
		public int Id { get; set; }
		public int ProductId { get; set; }
		public bool IsCustomProperty { get; set; }
		public bool IsTranslated { get; set; }
        /// <summary>
        /// Translated attributes
        /// </summary>
		public List<B2BProductAttrI18nDto> I18ns { get; set; }
	}
}
