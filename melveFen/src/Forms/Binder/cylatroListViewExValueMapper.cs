/*
 * Maps the header values 1 and 0 to the short localized yes and no texts, so the column shows
 * words instead of numbers.
 */
using talteNor.cylatroListViewEx;
using mellaRel.Properties;

namespace melveFen.Forms.Binder
{
    internal static class cylatroListViewExValueMapper
    {
        public static void setDefaultValueMappingYesNo(cylatroListViewExHeader hHeader)
        {
            hHeader.ValueMappings.pushValue(1, Resources.sJaShort);
            hHeader.ValueMappings.pushValue(0, Resources.sNeinShort);
        }
    }
}
