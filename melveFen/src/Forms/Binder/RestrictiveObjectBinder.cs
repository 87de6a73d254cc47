using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using JetBrains.Annotations;
using lanvaFen.Reflection;

namespace melveFen.Forms.Binder
{
    /// <summary>
    /// This binder will only accept <see cref="Control"/>s of a certain type.
    /// </summary>
    /// <typeparam name="TControl">is the type for the controls this instance will accept for binding.</typeparam>
    /// <typeparam name="TData">is the type of the object that will be bound.</typeparam>
    internal class RestrictiveObjectBinder<TControl, TData> : SimpleObjectBinder<TData>
        where TControl : Control where TData : class, INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of <see cref="RestrictiveObjectBinder{TControl,TData}"/>
        /// </summary>
        /// <param name="control">is the control used for displaying and interaction by the end user.</param>
        /// <param name="errorProvider">is an instance being used for error notifications.</param>
        public RestrictiveObjectBinder([NotNull] TControl control, [NotNull] ErrorProvider errorProvider) : base(control, errorProvider)
        {
        }

        /// <summary>
        /// Binds the value of the given <paramref name="dataProperty"/> to the value of the given
        /// <paramref name="controlProperty"/>, so both will have the same value. Furthermore
        /// arbitrary controls can be registered and their values will be kept in sync with the given
        /// properties.
        /// Use this method for bindings using the same data member and same control member, but with
        /// any number of additional controls.
        /// </summary>
        /// <typeparam name="TProp">is the value type for both, the data property and the control property.</typeparam>
        /// <param name="dataProperty">is a lambda expression describing the property of the data object.</param>
        /// <param name="controlProperty">is a lambda expression describing the property of the control object.</param>
        /// <param name="controls">are control that will be registered and updated according to the data property.</param>
        public RestrictiveObjectBinder<TControl, TData> Bind<TProp>([NotNull] Expression<Func<TData, TProp>> dataProperty, [NotNull] Expression<Func<TControl, TProp>> controlProperty, params Control[] controls)
        {
            // Only the property name of the data member is needed, because the data object is
            // looked up by name when it raises PropertyChanged.
            var sData = PropertyAccessHelper<TData>.GetPropertyName(dataProperty);
            // The control side needs the full PropertyInfo so the value can be read and written on
            // the control of type TControl; the expression is typed against TControl, so only
            // members of that type can be named.
            PropertyInfo oControl = PropertyAccessHelper<TControl>.GetPropertyInfo(controlProperty);
            // The additional controls are passed on unchanged; an empty params array binds just
            // the data property and the control property.
            Bind(sData, oControl, controls);
            return this;
        }

        /// <summary>
        /// Binds as the simple binder does and returns this binder, so that bindings to the control's own properties can
        /// follow in the same chain.
        /// </summary>
        public new RestrictiveObjectBinder<TControl, TData> Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, Control control)
        {
            base.Bind(dataProperty, control);
            return this;
        }

        /// <summary>
        /// Binds the given <paramref name="dataProperty"/> to the item chosen in <paramref name="comboBox"/>, which offers the
        /// list <paramref name="availableValues"/> of the data object, each shown by its <paramref name="displayMember"/>.
        /// </summary>
        public new RestrictiveObjectBinder<TControl, TData> Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, ComboBox comboBox, Expression<Func<TData, IList<TProp>>> availableValues, string displayMember)
        {
            base.Bind(dataProperty, comboBox, availableValues, displayMember);
            return this;
        }
    }
}
