using System;

namespace CYLATRO.Shared.Patterns.Maybe
{
    /// <summary>
    /// An optional value. It tells a value that was not given apart from any given value, null
    /// and default values included; the default instance holds no value.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public readonly struct May<T>
    {
        private readonly T _value;

        public May(T value)
        {
            this._value = value;
            this.HasValue = true;
        }

        /// <summary>
        /// The instance without a value.
        /// </summary>
        public static May<T> NoValue => default(May<T>);

        public bool HasValue { get; }

        /// <summary>
        /// The given value; throws <see cref="InvalidOperationException"/> when none was given.
        /// </summary>
        public T Value
        {
            get
            {
                if (!this.HasValue)
                {
                    throw new InvalidOperationException("The May has no value.");
                }

                return this._value;
            }
        }

        public static implicit operator May<T>(T value)
        {
            return new May<T>(value);
        }
    }
}
