/*
 * Three dimension kinds, with AlphaNumeric as the first member and so the default value.
 */
namespace melveFen.WPF.Assistenten.WMSLager
{
    internal enum DimensionTyp
    {
        AlphaNumeric,
        Numeric,
        Alphabetic
    }
}
