/*
 * View contract for removing DotLiquid mappings. The form receives a list of Amazon groups,
 * reports the selected one, raises VerknuepfungenEntfernenButtonClick, and is shown modally
 * through ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prireTec.classes.Interfaces;

namespace melveFen.Forms.Amazon.AmazonListing
{
    public interface IAmazonDotLiquidMappingRemoverForm
    {
        void SetAmazonGroups(List<ICylatroPfAmazonGroup> amazonGroups);
        void SetDataSourceToNull();
        ICylatroPfAmazonGroup GetSelectedAmazonGroup();
        event EventHandler VerknuepfungenEntfernenButtonClick;
        DialogResult ShowDialog();
    }
}
