/*
 * Describes one media file of a product: where it lives (Path, Url), its type and category, and
 * its Sort position. It also holds attributes and per-locale texts, whose entries refer back
 * through ProductMediaFileId.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Product
{
    public class B2BProductMediaFileDto
    {
        public int Id { get; set; }

        public int ProductId { get; set; }

        public string MediaFileCategory { get; set; }

        public string Path { get; set; }

        public int Sort { get; set; }

        public string Type { get; set; }

        public string Url { get; set; }

        public List<B2BProductMediaFileAttrDto> Attributes { get; set; }

        public List<B2BProductMediaFileI18nDto> I18ns { get; set; }
    }
}
