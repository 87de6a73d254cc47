using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Modules
{
    /// <summary>
    /// Shows a text in which the user selects a part (the listing import: the source text that stands before or after a
    /// listing's description). OK takes the selection (<see cref="TextBoxDialogBase.SelectedText"/>); with nothing
    /// selected it says so and the dialog stays open.
    /// </summary>
    public class SelectionTextBoxDialog : TextBoxDialogBase
    {
        public SelectionTextBoxDialog()
        {
            Name = "SelectionTextBoxDialog";
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            OkClick += (sender, e) =>
            {
                if (string.IsNullOrEmpty(SelectedText))
                {
                    DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(talteNor.Properties.Resources.SelectionTextBoxDialog_SelectionTextBoxDialog_Auswahl_leer_);
                    return;
                }

                DialogResult = DialogResult.OK;
            };
        }
    }
}
