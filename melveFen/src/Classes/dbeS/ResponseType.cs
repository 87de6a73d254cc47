/*
 * Numbers dbeS response results. Ok is 0, other outcomes are positive and Unknown is -1, so a
 * default value reads as Ok.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Classes.dbeS
{
    public enum ResponseType
    {
        Unknown = -1,
        Ok = 0,
        ErrorLogin = 1,
        ErrorDeserialize = 2,
        ReceivingData = 3,
        FolderNotExists = 4,
        ErrorInternal = 5,
        ErrorNoLicense = 6
    }
}
