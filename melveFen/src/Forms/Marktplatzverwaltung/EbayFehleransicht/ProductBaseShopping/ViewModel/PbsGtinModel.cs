/*
 * Groups the GTIN numbers of one kind, such as ISBN, EAN or UPC, under the kind's name, which the
 * list shows in its "Art" column. The numbers themselves stay in a separate list of
 * PbsGtinNummerModel rows.
 */
using System.Collections.Generic;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel
{
    public class PbsGtinModel
    {
        public PbsGtinModel(string name, IList<PbsGtinNummerModel> gtinNummerModels)
        {
            Name = name;
            GtinNummerModels = gtinNummerModels;
        }

        /// <summary>
        /// Gets the gtin list.
        /// </summary>
        public IList<PbsGtinNummerModel> GtinNummerModels { get; }


        /// <summary>
        /// Gets the Name.
        /// </summary>
        [ListViewColumn("Art")]
        public string Name { get; }
    }
}
