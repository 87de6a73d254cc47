// Stand-in for DevExpress.Xpf.Grid.IColumnChooser (DevExpress WPF grid): a column chooser that a grid view opens.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    public interface IColumnChooser
    {
        UIElement TopContainer { get; }

        void Show();

        void Hide();

        void ApplyState(IColumnChooserState state);

        void SaveState(IColumnChooserState state);

        void Destroy();
    }
}
