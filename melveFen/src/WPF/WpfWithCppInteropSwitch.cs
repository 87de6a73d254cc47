using System.Runtime.InteropServices;

#pragma warning disable S2386

namespace melveFen.WPF
{
    /// <summary>
    /// Used to handle interop between WPF and C++ in cylatroBASE.
    /// </summary>
    public static class WpfWithCppInteropSwitch
    {
        /// <summary>
        /// Gets and sets a value indicating whether the wpf interop handling is enabled.
        /// </summary>
        public static bool IsEnabled { get; set; }

        /// <summary>
        /// Enables the wpf interop handling.
        /// </summary>
        public static void Enable()
        {
            IsEnabled = true;
        }

        /// <summary>
        /// Disables the wpf interop handling.
        /// </summary>
        public static void Disable()
        {
            IsEnabled = false;
        }

        /// <summary>
        /// Resets the floating point control word if wpf interop handling is turned on.
        /// </summary>
        public static void ResetFloatingPoint()
        {
            // Off by default, so the native reset runs only after Enable has been called.
            if (!IsEnabled)
            {
                return;
            }

            // Restores the floating-point control word that native code may have changed.
            FloatingPointReset.Reset();
        }

        /// <summary>
        /// Nested so the native import stays private to the switch.
        /// </summary>
        private class FloatingPointReset
        {
            /// <summary>
            /// Imports the native method to reset the floating point control word.
            /// </summary>
            [DllImport("msvcrt.dll", EntryPoint = "_fpreset", CallingConvention = CallingConvention.Cdecl)]
            private static extern void _fpreset();

            public static void Reset()
            {
                // Binds to _fpreset in msvcrt.dll; calling it throws if that library or entry
                // point cannot be loaded.
                _fpreset();
            }
        }
    }
}
