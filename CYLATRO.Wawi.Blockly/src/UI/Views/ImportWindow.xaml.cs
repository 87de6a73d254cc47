/*
 * Import window code-behind that only loads its XAML-defined content.
 */
namespace CYLATRO.Wawi.Blockly.UI.Views;

public partial class ImportWindow
{
    public ImportWindow()
    {
        InitializeComponent();
    }
}
