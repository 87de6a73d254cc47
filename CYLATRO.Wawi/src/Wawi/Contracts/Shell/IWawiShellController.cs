using System;

namespace CYLATRO.Wawi.Contracts.Shell
{
    /// <summary>
    /// The window of the new shell, which the old main program shows beside its own areas (article, customer and
    /// production management).
    /// </summary>
    public interface IWawiShellController
    {
        /// <summary>Whether the shell's window has been created.</summary>
        bool IsInitialized { get; }

        /// <summary>The shell's window.</summary>
        IntPtr WindowHandle { get; }

        /// <summary>The window that owns the shell's window.</summary>
        IntPtr OwnerWindowHandle { get; set; }

        /// <summary>Leads the shell to its views.</summary>
        IViewModelBrowserController ViewModelBrowserController { get; }

        /// <summary>Shows the shell's window.</summary>
        void Show();

        /// <summary>Hides the shell's window while another area has the focus.</summary>
        void Deactivate();
    }
}
