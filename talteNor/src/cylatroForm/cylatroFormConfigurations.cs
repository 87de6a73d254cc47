/*
 * Declares an integer sign-constraint enum and the IRefreshAble interface, which has refreshData.
 */
using System.Windows.Forms;

using prireTec;

namespace talteNor.cylatroForm
{
    public enum DataTypeConstraintInt
    {
        DenyPositive,
        DenyNegative
    };

    public interface IRefreshAble
    {
        void refreshData();
    };
}
