/*
 * Puts user dialogs behind an interface: file open and save pickers that return a string, error
 * and message boxes, and a dialog shown from a view Type with its data context.
 */
using System;
using System.Windows;

namespace melveFen.Classes.XMLDataMapper.Services
{
    public interface IDialogService
    {
        string ShowFileOpenDialog(string filter, string defaultExt);
        string ShowFileSaveDialog(string filter, string defaultExt);
        void ShowErrorMessage(string title, string message, Exception ex);
        bool? ShowDialog(Type view, object dataContext);
        MessageBoxResult ShowMessageBox(string message, string title);
        MessageBoxResult ShowSaveDialog();
    }
}
