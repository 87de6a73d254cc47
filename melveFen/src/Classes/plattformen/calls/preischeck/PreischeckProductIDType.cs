/*
 * Lists the product identifier kinds, valued one to five, for price-check calls.
 */
using System;

namespace melveFen.Classes.plattformen.calls.preischeck
{
    [Flags]
    public enum PreischeckProductIDType
    {
        EAN=1, ASIN=2,UPC=3,ISBN=4,EPID=5

    }
}
