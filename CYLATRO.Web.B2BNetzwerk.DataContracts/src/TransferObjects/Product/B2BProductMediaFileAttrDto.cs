/*
 * Groups localized name and value attributes under one media file, referenced by
 * ProductMediaFileId.
 */
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductMediaFileAttrDto
    {
        public int ProductMediaFileId { get; set; }

        public List<B2BProductMediaFileAttrI18nDto> I18ns { get; set; }
    }
}
