/*
 * Internal direction with implicit values Forward = 0, Backward = 1.
 */
namespace melveFen.Forms.Workflows
{
    enum SelectDirection
    {
        Forward,
        Backward
    }
}
