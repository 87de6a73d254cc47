/*
 * Extends B2BImageDto with a single NewImage flag; all other image fields are inherited.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Image;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Ext
{
    public class B2BImageExtDto : B2BImageDto
    {
        public bool NewImage { get; set; }
    }
}
