/*
 * Asks the user for a single piece of text in a modal dialog; OK copies the input into
 * SelectedText and closes with the OK result, while Cancel leaves SelectedText unset.
 */
using System.Windows;
using System.Windows.Controls;
using WMS.Views;
 
namespace WMS.Controls
{
    public partial class TextEingabe
    {
 
        public TextEingabe(string header, string content = "", string description = "")
        {
            InitializeComponent();
            Header.Text = header;
            Eingabe.Text = content;
            tbInhalt.Text = description;
            RegisterButton(BtCancel, ModalDialogResult.Abort, true);
            RegisterButton(BtOk, ModalDialogResult.OK, false);
        }
 
        /// <summary>
        /// Set only by the OK handler, so the caller should read it after an OK result.
        /// </summary>
        public string SelectedText { get; set; }

        private void BtOk_OnClick(object sender, RoutedEventArgs e)
        {
            SelectedText = Eingabe.Text;
            DialogResult = ModalDialogResult.OK;
            Close();
        }
 
    }
}
