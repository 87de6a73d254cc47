/*
 * Keeps the last column of a cylatroListViewEx stretched over the width the other columns leave
 * free. The constructor subscribes to the control's Resize and cylatroAfterColumnReordered events
 * and sizes the column once right away. Each event then leads to Resize, which recomputes only the
 * last column's width.
 */
using System;
using System.Runtime.CompilerServices;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Binder
{
    internal class cylatroListViewExColumnResizer
    {
        private readonly cylatroListViewEx _mListView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public cylatroListViewExColumnResizer(cylatroListViewEx oListView)
        {
            _mListView = oListView;

            _mListView.Resize += ListView_Resize;
            _mListView.cylatroAfterColumnReordered+=cylatroAfterColumnReorderedEventHandler;

            // Called once here so the column fits before any resize or reorder event fires.
            ListView_Resize(oListView, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cylatroAfterColumnReorderedEventHandler(cylatroAfterColumnReordered c)
        {
            ListView_Resize(_mListView, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        // ReSharper disable once SuggestBaseTypeForParameter
        private void ListView_Resize(object c, EventArgs e)
        {
            Resize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resize()
        {
            // A list without columns is left as it is.
            if (_mListView.Columns.Count > 0)
            {
                var columnsWidth = 0;
                for (var i = 0; i < _mListView.Columns.Count - 1; i++)
                {
                    //letzte Spaltenbreite ignorieren
                    columnsWidth += _mListView.Columns[i].Width;
                }
                // The last column gets the width minus the left and right margins minus the other
                // columns, with at least 10. Example: width 500, margins 5 and 5, other columns
                // 100 and 150 give 240.
                var newLastColumnWidth = Math.Max(10, _mListView.Width - _mListView.Margin.Left - _mListView.Margin.Right - columnsWidth);
                _mListView.Columns[_mListView.Columns.Count - 1].Width = newLastColumnWidth;
            }
        }
    }
}
