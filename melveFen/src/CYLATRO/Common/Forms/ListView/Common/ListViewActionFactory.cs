using System;
using System.Diagnostics;

namespace CYLATRO.Common.Forms.ListView.Common
{
    /// <summary>
    /// Makes list cells that run something (<see cref="IListViewAction"/>).
    /// </summary>
    public static class ListViewActionFactory
    {
        /// <summary>A cell showing the text that opens the address in the browser.</summary>
        public static IListViewAction FromUri(string cText, Uri uri)
        {
            return new ListViewAction(cText, () => Process.Start(uri.AbsoluteUri));
        }

        /// <summary>A cell showing the text that runs the action.</summary>
        public static IListViewAction FromAction(string cText, Action action)
        {
            return new ListViewAction(cText, action);
        }

        private sealed class ListViewAction : IListViewAction
        {
            private readonly string _cText;
            private readonly Action _action;

            public ListViewAction(string cText, Action action)
            {
                _cText = cText;
                _action = action;
            }

            public void Execute()
            {
                _action();
            }

            public override string ToString()
            {
                return _cText;
            }
        }
    }
}
