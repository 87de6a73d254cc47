/*
 * Which side eBay item specifics are copied to, with explicit values 0 to 2.
 */
namespace melveFen.Classes.Ebay.Helper;

public enum CopyEbaySpecificsMode
{
    TargetOnly = 0,

    SourceAndTarget = 1,

    SourceOnly = 2,
}
