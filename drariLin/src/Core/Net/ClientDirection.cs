/*
 * Names five client directions, numbered 0 to 4 in declaration order.
 */
namespace drariLin.Core.Net
{
    public enum ClientDirection
    {
        In = 0,
        Out = 1,
        Left = 2,
        Right = 3,
        Both = 4
    }
}
