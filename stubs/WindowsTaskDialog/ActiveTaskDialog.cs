// Stand-in for the WindowsTaskDialog library: the task dialog while it is shown.
using System.Windows.Forms;

namespace WindowsTaskDialog
{
    public class ActiveTaskDialog
    {
        private readonly Form _form;

        internal ActiveTaskDialog(Form form)
        {
            _form = form;
        }

        /// <summary>Closes the dialog as if the button with this id had been clicked; Show returns the id.</summary>
        public void ClickButton(int buttonId)
        {
            _form.Tag = buttonId;
            _form.Close();
        }
    }
}
