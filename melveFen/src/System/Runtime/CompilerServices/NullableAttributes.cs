#pragma warning disable

#nullable disable

using System;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Local copy of the attribute that C# nullable annotations are stored in, needed because .NET
    /// Framework 4.8 lacks it; the compiler finds it by namespace and name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Event |
                    AttributeTargets.Field |
                    AttributeTargets.GenericParameter |
                    AttributeTargets.Parameter |
                    AttributeTargets.Property |
                    AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// The nullability annotations.
        /// </summary>
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Initializes a new instance of the <see cref="NullableAttribute"/> class.
        /// </summary>
        /// <param name="value">
        /// Specifies the annotation value.
        /// </param>
        public NullableAttribute(byte value)
        {
            // A single byte applies the same annotation to the type and all of its type arguments.
            NullableFlags = new byte[] { value };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NullableAttribute"/> class.
        /// </summary>
        /// <param name="value">
        /// Specifies the annotation for the type and all its type arguments.
        /// </param>
        public NullableAttribute(byte[] value)
        {
            // The array is stored as given, without a copy; each byte annotates one part of the
            // type in order.
            NullableFlags = value;
        }
    }

    /// <summary>
    /// Sets the default nullability for a whole member or type, so members that match it need no
    /// NullableAttribute of their own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Delegate |
                    AttributeTargets.Interface |
                    AttributeTargets.Method |
                    AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// The default nullability.
        /// </summary>
        public readonly byte Flag;

        /// <summary>
        /// Initializes a new instance of the <see cref="NullableContextAttribute"/>
        /// class.
        /// </summary>
        /// <param name="flag">
        /// Specifies the default nullability for the target.
        /// </param>
        public NullableContextAttribute(byte flag)
        {
            // Members whose annotation equals this flag omit NullableAttribute.
            Flag = flag;
        }
    }
}
