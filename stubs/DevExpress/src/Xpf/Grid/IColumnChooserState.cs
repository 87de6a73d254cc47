// Stand-in for DevExpress.Xpf.Grid.IColumnChooserState (DevExpress WPF grid): what a column chooser keeps between openings.
namespace DevExpress.Xpf.Grid
{
    public interface IColumnChooserState
    {
    }
}
