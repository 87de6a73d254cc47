/*
 * Subscribes in the constructor to PropertyChanged on source and target, where they raise it, and
 * on each change walks the bindings that Bind added, matching by property name. A source change is
 * copied to the target for every binding, and a target change is copied back only for TwoWay ones.
 * MapToTarget copies all bindings at once without waiting for a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using CYLATRO.Shared.Patterns;

namespace CYLATRO.Mvvm.Patterns
{
    /// <summary>
    /// Keeps properties of a target in step with properties of a source: a change of the source is copied to the
    /// target, and for <see cref="PropertyBindMode.TwoWay"/> a change of the target back to the source (where they
    /// notify their changes).
    /// </summary>
    public class PropertyChangedMapper<TSource, TTarget>
    {
        private readonly TSource _source;
        private readonly TTarget _target;
        private readonly List<(PropertyInfo Source, PropertyInfo Target, PropertyBindMode Mode)> _bindings = new List<(PropertyInfo, PropertyInfo, PropertyBindMode)>();

        public PropertyChangedMapper(TSource source, TTarget target)
        {
            _source = source;
            _target = target;
            if (source is INotifyPropertyChanged notifyingSource)
            {
                // For a source change every binding applies, whatever its mode.
                notifyingSource.PropertyChanged += (_, e) => Copy(e.PropertyName, b => b.Source, b => true, toTarget: true);
            }

            if (target is INotifyPropertyChanged notifyingTarget)
            {
                notifyingTarget.PropertyChanged += (_, e) => Copy(e.PropertyName, b => b.Target, b => b.Mode == PropertyBindMode.TwoWay, toTarget: false);
            }
        }

        /// <summary>
        /// Both expressions must be plain property accesses such as x =&gt; x.Name; PropertyOf
        /// throws otherwise.
        /// </summary>
        public void Bind<TValue>(Expression<Func<TSource, TValue>> sourceProperty, Expression<Func<TTarget, TValue>> targetProperty, PropertyBindMode mode)
        {
            _bindings.Add((PropertyOf(sourceProperty.Body), PropertyOf(targetProperty.Body), mode));
        }

        /// <summary>
        /// Copies every bound property from the source to the target.
        /// </summary>
        public void MapToTarget()
        {
            foreach (var binding in _bindings)
            {
                // There is no equality check here, so each set may raise the target's
                // PropertyChanged; for TwoWay bindings Copy then finds the source already equal
                // and sets nothing.
                binding.Target.SetValue(_target, binding.Source.GetValue(_source));
            }
        }

        private void Copy(string propertyName, Func<(PropertyInfo Source, PropertyInfo Target, PropertyBindMode Mode), PropertyInfo> changed, Func<(PropertyInfo Source, PropertyInfo Target, PropertyBindMode Mode), bool> applies, bool toTarget)
        {
            foreach (var binding in _bindings)
            {
                if (changed(binding).Name != propertyName || !applies(binding))
                {
                    continue;
                }

                object value = toTarget ? binding.Source.GetValue(_source) : binding.Target.GetValue(_target);
                PropertyInfo to = toTarget ? binding.Target : binding.Source;
                object owner = toTarget ? (object)_target : _source;
                // Setting only when the values differ ends the echo. Copying Name "A" to the
                // target raises the target's PropertyChanged, the TwoWay pass reads "A" back,
                // finds that the source already holds "A" and sets nothing.
                if (!Equals(to.GetValue(owner), value))
                {
                    to.SetValue(owner, value);
                }
            }
        }

        private static PropertyInfo PropertyOf(Expression body)
        {
            // A Convert node appears when the property's type differs from TValue, for example an
            // int property bound as object; its operand is the member access.
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }

            return (PropertyInfo)((MemberExpression)body).Member;
        }
    }
}
