using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using privaNix.Dialog;

namespace melveFen.Forms.Binder
{
    /// <summary>
    /// Keeps the data source and the binder of a form or control that implements <see cref="IUserControl{TControl,TData}"/>:
    /// a data source set before the binder exists is handed to it when it is created, one set later goes to the binder
    /// at once.
    /// </summary>
    internal static class UserControlExtensions
    {
        private static readonly ConditionalWeakTable<Control, BindingState> States = new ConditionalWeakTable<Control, BindingState>();

        public static TData GetDataSource<TControl, TData>(this IUserControl<TControl, TData> control)
            where TControl : Control
            where TData : class
        {
            return (TData)GetState(control).DataSource;
        }

        public static void SetDataSource<TControl, TData>(this IUserControl<TControl, TData> control, TData value)
            where TControl : Control
            where TData : class
        {
            BindingState oState = GetState(control);
            oState.DataSource = value;
            oState.HandToBinder?.Invoke(value);
        }

        /// <summary>
        /// The binder of <paramref name="control"/>, created on first use with the control's error provider.
        /// </summary>
        public static RestrictiveObjectBinder<TControl, TData> GetBinder<TControl, TData>(this IUserControl<TControl, TData> control)
            where TControl : Control
            where TData : class, INotifyPropertyChanged
        {
            BindingState oState = GetState(control);
            if (oState.Binder == null)
            {
                var binder = new RestrictiveObjectBinder<TControl, TData>((TControl)(object)control, control.ErrorProvider);
                binder.DataSource = (TData)oState.DataSource;
                oState.Binder = binder;
                oState.HandToBinder = value => binder.DataSource = (TData)value;
            }

            return (RestrictiveObjectBinder<TControl, TData>)oState.Binder;
        }

        private static BindingState GetState<TControl, TData>(IUserControl<TControl, TData> control)
            where TControl : Control
            where TData : class
        {
            return States.GetValue((Control)(object)control, _ => new BindingState());
        }

        private sealed class BindingState
        {
            public object DataSource { get; set; }

            public object Binder { get; set; }

            public Action<object> HandToBinder { get; set; }
        }
    }
}
