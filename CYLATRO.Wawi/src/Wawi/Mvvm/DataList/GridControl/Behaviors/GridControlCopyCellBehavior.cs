/*
 * Copies the shown text of a DevExpress grid's current cell on Ctrl+C, through a PreviewKeyDown
 * handler hooked while the behavior is attached and removed on detach.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CYLATRO.Wawi.Style.Behaviors;

namespace CYLATRO.Wawi.Mvvm.DataList.GridControl.Behaviors
{
    /// <summary>
    /// Ctrl+C in a grid copies the text of the current cell (not the whole row) to the clipboard.
    /// </summary>
    public class GridControlCopyCellBehavior : BehaviorBase<DevExpress.Xpf.Grid.GridControl>
    {
        protected override void SubscribeForEvents(DevExpress.Xpf.Grid.GridControl control)
        {
            control.PreviewKeyDown += OnPreviewKeyDown;
        }

        protected override void UnsubscribeFromEvents(DevExpress.Xpf.Grid.GridControl control)
        {
            control.PreviewKeyDown -= OnPreviewKeyDown;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var cell = AssociatedObject.CurrentCell;
            // Ctrl must be the only modifier, so Ctrl+Shift+C passes through; without a current
            // column or row nothing is copied.
            if (e.Key != Key.C || Keyboard.Modifiers != ModifierKeys.Control || cell.Column == null || cell.Item == null)
            {
                return;
            }

            var content = cell.Column.GetCellContent(cell.Item);
            // Tries a TextBlock, then a TextBox, then a presenter's content as a string; any other
            // content gives null and the key is left alone.
            var text = (content as TextBlock)?.Text ?? (content as TextBox)?.Text ?? (content as ContentPresenter)?.Content?.ToString();
            if (text != null)
            {
                Clipboard.SetText(text);
                e.Handled = true;
            }
        }
    }
}
