/*
 * Pairs a command with the font icon that a browser button shows for it. Both values are set once
 * in the constructor and only read afterwards, since the setters are private.
 */
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts.Commands;
using CYLATRO.Wawi.Style.Controls.Iconic;
using System.Windows.Input;

namespace CYLATRO.Wawi.Navigation.Visuals.Browser
{
    public class BrowserCommandViewModel:ViewModelBase,IBrowserCommandViewModel
    {
        private ICommand _command;
        private FontIcons _fontIcon;

        /// <summary>
        /// Neither argument is checked, so a null command is stored as given.
        /// </summary>
        public BrowserCommandViewModel(ICommand command, FontIcons fontIcon)
        {
            Command = command;
            FontIcon = fontIcon;
        }


        public ICommand Command
        {
            get { return _command; }
            private set { _command = value; }
        }

        public FontIcons FontIcon
        {
            get { return _fontIcon; }
            private set { _fontIcon = value; }
        }

    }
}
