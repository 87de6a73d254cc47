/*
 * Passes the program's dialog requests to the file open, file save and message window services,
 * translating between the two sides' types on the way. A filter argument is first looked up as a
 * translation key and otherwise passed through unchanged. Buttons and icons map one to one onto
 * the message box types, with unlisted values falling back to OK and no icon. The message box's
 * answer maps back to a close result, with anything unrecognized becoming None.
 */
using System.Collections.Generic;
using System.IO;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.Contracts.UiServices;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Wawi.CYLATROTranslation;

namespace CYLATRO.Wawi.UiServices
{
    /// <summary>
    /// The dialogs of the desktop program through its file dialog and message services; a filter named by its
    /// translation key (<see cref="TranslationKeys" />) is shown as its file types.
    /// </summary>
    public class UiDialogService : IUiDialogService
    {
        /// <summary>
        /// Translation key to filter text in the dialog's "description|pattern" form. Only the XML
        /// key is registered, so any other key string reaches the dialog verbatim.
        /// </summary>
        private static readonly Dictionary<string, string> Filters = new Dictionary<string, string>
        {
            [TranslationKeys.FILTER_XML] = "XML-Datei (*.xml)|*.xml",
        };

        private readonly IFileOpenDialogService _openDialog;
        private readonly IFileSaveDialogService _saveDialog;
        private readonly IMessageWindowService _messages;

        public UiDialogService(IFileOpenDialogService openDialog, IFileSaveDialogService saveDialog, IMessageWindowService messages)
        {
            _openDialog = openDialog;
            _saveDialog = saveDialog;
            _messages = messages;
        }

        public IEnumerable<FileInfo> ShowOpenFileDialog(string initialDirectory, string filter)
        {
            _openDialog.Filter = Filter(filter);
            // A cancelled dialog yields an empty array rather than null, so callers can enumerate
            // the result directly. A confirmed one yields exactly its single file.
            return _openDialog.ShowDialog(initialDirectory) ? new[] { _openDialog.File } : new FileInfo[0];
        }

        public FileInfo ShowSaveFileDialog(string initialDirectory, string filter)
        {
            // The save dialog takes its start folder as a property, whereas the open dialog
            // receives it as a ShowDialog argument.
            _saveDialog.InitialDirectory = initialDirectory;
            _saveDialog.Filter = Filter(filter);
            // Null means the user cancelled.
            return _saveDialog.ShowDialog() ? _saveDialog.GetSelectedFile() : null;
        }

        public CloseResult ShowMessageDialog(string title, string message, MessageIcon icon, MessageButton button)
        {
            // The message service takes the text before the title, the reverse of this method's
            // parameter order.
            var result = _messages.ShowMessage(message, title, Button(button), Icon(icon));
            switch (result)
            {
                case DialogResult.OK: return CloseResult.Ok;
                case DialogResult.Cancel: return CloseResult.Cancel;
                case DialogResult.Yes: return CloseResult.Yes;
                case DialogResult.No: return CloseResult.No;
                // Any other answer, such as the window being closed without one of these buttons,
                // becomes None.
                default: return CloseResult.None;
            }
        }

        /// <summary>
        /// The null check comes first because Dictionary.TryGetValue throws on a null key, so a
        /// null filter simply stays null. For example, TranslationKeys.FILTER_XML becomes
        /// "XML-Datei (*.xml)|*.xml", while "Text (*.txt)|*.txt" matches no key and passes through
        /// as given.
        /// </summary>
        private static string Filter(string filter) => filter != null && Filters.TryGetValue(filter, out var files) ? files : filter;

        private static MessageBoxButton Button(MessageButton button)
        {
            switch (button)
            {
                case MessageButton.OkCancel: return MessageBoxButton.OKCancel;
                case MessageButton.YesNo: return MessageBoxButton.YesNo;
                case MessageButton.YesNoCancel: return MessageBoxButton.YesNoCancel;
                default: return MessageBoxButton.OK;
            }
        }

        private static MessageBoxIcon Icon(MessageIcon icon)
        {
            switch (icon)
            {
                case MessageIcon.Information: return MessageBoxIcon.Information;
                case MessageIcon.Question: return MessageBoxIcon.Question;
                case MessageIcon.Warning: return MessageBoxIcon.Warning;
                case MessageIcon.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.None;
            }
        }
    }
}
