// Stand-in for DevExpress.Mvvm.UI.EventToCommand (DevExpress MVVM): runs a command when its object raises the named
// event, with the event's arguments (through the converter, which gets the sender as its parameter) or the parameter.
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Mvvm.UI
{
    public class EventToCommand : Behavior<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(EventToCommand));

        private EventInfo _event;
        private Delegate _handler;

        public string EventName { get; set; }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>
        /// A plain property here, so unlike the DevExpress one it cannot take a binding.
        /// </summary>
        public object CommandParameter { get; set; }

        public bool PassEventArgsToCommand { get; set; }

        public IValueConverter EventArgsConverter { get; set; }

        protected override void OnAttached()
        {
            _event = AssociatedObject.GetType().GetEvent(EventName);
            _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, nameof(OnEvent));
            _event.AddEventHandler(AssociatedObject, _handler);
        }

        protected override void OnDetaching()
        {
            _event?.RemoveEventHandler(AssociatedObject, _handler);
        }

        private void OnEvent(object sender, EventArgs args)
        {
            var parameter = !PassEventArgsToCommand ? CommandParameter
                : EventArgsConverter != null ? EventArgsConverter.Convert(args, typeof(object), sender, CultureInfo.CurrentCulture)
                : args;
            if (Command?.CanExecute(parameter) == true)
            {
                Command.Execute(parameter);
            }
        }
    }
}
