/*
 * Defines eVorgang, telling BucheAufPlatz whether the bin was picked or preset.
 */
namespace WMS.Views.WE
{
	/// <summary>
	/// Wareneingang.xaml 的交互逻辑
	/// </summary>
	public partial class Wareneingang2
    {
        private enum eVorgang
        {
            Platzwahl = 1,
            Vorgabeplatz = 2
        }
    }
}
