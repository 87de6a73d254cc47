/*
 * Supplies the read-only <Method>Command property for one marked method. GetValue creates the
 * command on the first read for each view model instance and returns the same one afterwards, so
 * repeated reads by a binding keep one command and its CanExecuteChanged subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// The property <c>&lt;Method&gt;Command</c> under which a view binds the command of an exposed method; each view
    /// model keeps one command a method.
    /// </summary>
    internal sealed class ExposedCommandPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Keyed weakly by view model instance, so a view model's commands go away with it; each
        /// entry maps property name to command.
        /// </summary>
        private static readonly ConditionalWeakTable<object, Dictionary<string, ICommand>> Commands = new ConditionalWeakTable<object, Dictionary<string, ICommand>>();

        private readonly Type _componentType;
        private readonly MethodInfo _method;

        public ExposedCommandPropertyDescriptor(Type componentType, MethodInfo method)
            : base(method.Name + "Command", null)
        {
            _componentType = componentType;
            _method = method;
        }

        public override Type ComponentType => _componentType;

        public override bool IsReadOnly => true;

        public override Type PropertyType => typeof(ICommand);

        public override object GetValue(object component)
        {
            var commands = Commands.GetOrCreateValue(component);
            // Locks the instance's dictionary so that two threads reading the same property at
            // once do not both create a command; the second Add would throw.
            lock (commands)
            {
                if (!commands.TryGetValue(Name, out var command))
                {
                    command = new ExposedCommand(component, _method);
                    commands.Add(Name, command);
                }

                return command;
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            throw new NotSupportedException(Name + " is read only.");
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
